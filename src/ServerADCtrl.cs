using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Holds the same URL and status fields as PlayIOSAD but does nothing with them.
/// </summary>
public class ServerADCtrl : MonoBehaviour
{
    // 服务器网址
    public string ADServerUrl = "http://203.0.113.10:8800";
    // 广告开关状态 0---关闭 1---打开
    public int CurrentStatus;

    // Use this for initialization
    void Start()
    {
    }
}
