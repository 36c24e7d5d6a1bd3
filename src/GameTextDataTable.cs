using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 游戏文本表格
/// </summary>
public class GameTextDataTable : UnityEngine.ScriptableObject
{
    /// <summary>
    /// 游戏文本表格
    /// </summary>
    public List<GameTextDataTableInfo> TextDataTable = new List<GameTextDataTableInfo>();
}

/// <summary>
/// One text entry looked up by GameTextGUID. GameTextLst is indexed by language, with 0 for English
/// and 1 for Chinese, so both slots must exist before either is read.
/// </summary>
[System.Serializable]
public class GameTextDataTableInfo
{
    /// <summary>
    /// 文本id
    /// </summary>
    [Tooltip("文本Id")]
    public int GameTextGUID;

    /// <summary>
    /// These default to empty strings rather than null, so an entry that is never filled in still
    /// reads as "".
    /// </summary>
    public string LaunguageEN = string.Empty;
    public string LaunguageCH = string.Empty;

    /// <summary>
    /// 相应语种文本 0 --eng  1 ---chn
    /// </summary>
    [Tooltip("文本内容0=en 1=ch")]
    public List<string> GameTextLst = new List<string>();
}
