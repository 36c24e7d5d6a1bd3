using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 游戏道具的信息
/// 
/// </summary>
public class GameElementTable : ScriptableObject
{
    /// <summary>
    /// 道具信息列表
    /// </summary>
    public List<GameElementDataTableInfo> ElementDataTable = new List<GameElementDataTableInfo>();
}

/// <summary>
/// One entry in ElementDataTable. The Ch and En pairs hold the same field in two languages, so a
/// new entry needs both filled in.
/// </summary>
[Serializable]
public class GameElementDataTableInfo
{
    /// <summary>
    /// 道具名称中文
    /// </summary>
    [Tooltip("道具名称中文")]
    public string ElementNameCh;

    /// <summary>
    /// 道具名称英文
    /// </summary>
    [Tooltip("道具名称英文")]
    public string ElementNameEn;

    /// <summary>
    /// 道格描述中文
    /// </summary>
    [Tooltip("道及描述中文")]
    public string DirctionCh;

    /// <summary>
    /// 道具描述英文
    /// </summary>
    [Tooltip("道具描述英文")]
    public string DirctionEn;

    /// <summary>
    /// 道具图片中文
    /// </summary>
    [Tooltip("道具图片英文")]
    public Sprite ElementSpriteCh;

    /// <summary>
    /// 道具图片英文
    /// </summary>
    [Tooltip("道具图片英文")]
    public Sprite ElementSpriteEn;

    /// <summary>
    /// 道具的唯一标识id
    /// </summary>
    [Tooltip("Id")]
    public int GameElementId = 1;

    /// <summary>
    /// 道具提示的关卡
    /// </summary>
    [Tooltip("道具提示关卡")]
    public int FirstShowLevel = 2;
}
