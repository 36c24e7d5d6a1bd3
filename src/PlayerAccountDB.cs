using UnityEngine;

/// <summary>
/// The player's store: its values are kept in PlayerPrefs, so they last to the next launch.
/// </summary>
public class PlayerAccountDB
{
    /// <summary>
    /// iOS广告开关 0---关闭 1---打开
    /// </summary>
    public static int IosState { get { return PlayerPrefs.GetInt("IosState"); } }

    /// <summary>
    /// 开屏广告已显示 1
    /// </summary>
    public static int OpenApp { get { return PlayerPrefs.GetInt("OpenApp"); } }

    public static void SetIosState(int state)
    {
        PlayerPrefs.SetInt("IosState", state);
        PlayerPrefs.Save();
    }

    public static void SetOpenApp(int openApp)
    {
        PlayerPrefs.SetInt("OpenApp", openApp);
        PlayerPrefs.Save();
    }
}
