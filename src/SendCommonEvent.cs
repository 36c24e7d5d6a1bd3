using System;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Hands the ad results on to the game; the results page subscribes to ADEvent.
/// </summary>
public class SendCommonEvent : MonoBehaviour
{
    public static SendCommonEvent Instance = null;

    /// <summary>
    /// 广告结果，结算页面订阅
    /// </summary>
    public event Action<ShowResult> ADEvent;

    void Awake()
    {
        Instance = this;
    }

    public void SendEvent_AD(ShowResult result)
    {
        print("广告结果 " + result);
        if (ADEvent != null)
        {
            ADEvent(result);
        }
    }
}
