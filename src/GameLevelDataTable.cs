using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 游戏关卡配置信息
/// </summary>
public class GameLevelDataTable : ScriptableObject
{
    /// <summary>
    /// 游戏关卡配置信息
    /// </summary>
    public List<GameLevelDataTableInfo> LevelDataTable = new List<GameLevelDataTableInfo>();
}

/// <summary>
/// 单卡的配置信息
/// </summary>
[Serializable]
public class GameLevelDataTableInfo
{
    /// <summary>
    /// 关数Id
    /// </summary>
    [Tooltip("关数Id")]
    public int GameLevel;

    /// <summary>
    /// 地图的prefab
    /// </summary>
    [Tooltip("地图prefab")]
    public GameObject MapPrefab;

    /// <summary>
    /// 角色的缩放
    /// </summary>
    [Tooltip("角色的大小")]
    public int PlayerScale;

    /// <summary>
    ///  路径是否有箭头提示
    /// </summary>
    [Tooltip("路径显示方式")]
    public PathShowEnum pathShowEnum;

    /// <summary>
    /// 是否有传送
    /// </summary>
    [Tooltip("是否有传送")]
    public bool HaveTp;
    /// <summary>
    /// 第几个格子开始
    /// </summary>
    [Tooltip("第几个传送开始")]
    public int TpStartIndex;
    /// <summary>
    /// 第几个格子结束
    /// </summary>
    [Tooltip("第几个传送结束")]
    public int TpEndIndex;

    /// <summary>
    /// 有无中转站
    /// </summary>
    [Tooltip("是否有中转站")]
    public bool HaveStation;
    /// <summary>
    /// 中转站索引
    /// </summary>
    [Tooltip("第几个中转格子")]
    public int StationIndex;

    /// <summary>
    /// 是否有特殊格子
    /// </summary>
    [Tooltip("是否有特殊格子")]
    public bool HaveSpecial;
    /// <summary>
    /// 特殊格子索引
    /// </summary>
    [Tooltip("第几个特殊格子")]
    public int SpecialIndex;

    /// <summary>
    /// 是否是计时
    /// </summary>
    [Tooltip("是否是限时通关模式")]
    public bool IsDownMode;

    /// <summary>
    /// 游戏时间
    /// </summary>
    [Tooltip("限时游戏时长")]
    public int GameLong;

    /// <summary>
    /// 是否倒计时
    /// </summary>
    [Tooltip("是否有倒计时")]
    public bool IsHaveDown;

    /// <summary>
    /// 倒计时间
    /// </summary>
    [Tooltip("倒计时时长")]
    public int DownLong;

    /// <summary>
    /// 步数列表
    /// </summary>
    [Tooltip("路径列表")]
    public List<string> PathList = new List<string>();
}
