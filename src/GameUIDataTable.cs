using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 主界面UI界面配制数据文件
/// </summary>
public class GameUIDataTable : ScriptableObject
{
    /// <summary>
    /// Setting界面
    /// </summary>
    [Tooltip("Setting")]
    public GameObject UISetting_Prefab;
    /// <summary>
    /// 商城
    /// </summary>
    [Tooltip("Shop")]
    public GameObject UIShop_Prefab;

    /// <summary>
    /// 其他游戏
    /// </summary>
    [Tooltip("Other Game")]
    public GameObject UIOtherGame_Prefab;

    /// <summary>
    /// 主题界面的配置
    /// </summary>
    public List<ThemeInfo> ThemeList = new List<ThemeInfo>();

    /// <summary>
    /// 按钮按下之后的颜色改变
    /// </summary>
    public Color ButtonOnDown = Color.gray;

    /// <summary>
    /// 商城的锁的颜色
    /// </summary>
    public Color ShopLockMaskColor = Color.gray;

    /// <summary>
    /// 商城购买角色的信息
    /// </summary>
    public List<ShopBuyRoleInfo> ShopRoleList = new List<ShopBuyRoleInfo>();
}

/// <summary>
/// 商城一个角色的信息
/// </summary>
[Serializable]
public class ShopBuyRoleInfo
{
    /// <summary>
    /// 角色的预制体
    /// </summary>
    [Tooltip("Role Prefab")]
    public GameObject RolePrefab;

    /// <summary>
    /// 角色的ID
    /// </summary>
    public int ID = 1;

    /// <summary>
    /// 购买角色的价钱
    /// </summary>
    [Tooltip("价钱")]
    public int Price = 200;
}

/// <summary>
/// 一个主题的信息
/// </summary>
[Serializable]
public class ThemeInfo
{
    /// <summary>
    /// 主题的ID
    /// </summary>
    public int ID = 1;

    /// <summary>
    /// 主题名称
    /// </summary>
    [Tooltip("主题名")]
    public string Name = "春天";

    /// <summary>
    /// 主题背景
    /// </summary>
    [Tooltip("主题背景")]
    public Sprite BgImage;

    /// <summary>
    /// 主题背景遮罩
    /// </summary>
    [Tooltip("主题背景遮罩")]
    public Sprite BgzhezhaoImage;

    /// <summary>
    /// 主题背景
    /// </summary>
    [Tooltip("主题背景动画")]
    public GameObject AnimPrefab;

    /// <summary>
    /// 主题的解锁
    /// </summary>
    [Tooltip("解锁的关卡")]
    public int UnlockLevel = 1;

    /// <summary>
    /// 地图背景
    /// </summary>
    [Tooltip("地图背景")]
    public Sprite MapBgImage;

    /// <summary>
    /// 格子图片
    /// </summary>
    [Tooltip("格子图片")]
    public Sprite GeZiImage;

    /// <summary>
    /// 显示路径图片
    /// </summary>
    [Tooltip("显示路径图片")]
    public Sprite ShowPathImage;

    /// <summary>
    /// 提示路径图片
    /// </summary>
    [Tooltip("提示路径图片")]
    public Sprite TiShiImage;

    /// <summary>
    /// 特殊格子背景
    /// </summary>
    [Tooltip("特殊背景")]
    public Sprite SpecialBgImage;

    /// <summary>
    /// 路标图片
    /// </summary>
    [Tooltip("路标图片")]
    public Sprite LuBiaoImage;

    /// <summary>
    /// 盖子图片
    /// </summary>
    [Tooltip("盖子图片")]
    public Sprite GaiziImage;

    /// <summary>
    /// 特效预制体
    /// </summary>
    [Tooltip("特效预制体")]
    public GameObject EffextPrefab;
}
