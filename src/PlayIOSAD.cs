/*
 * Switches native iOS ads on or off through five functions linked into the app, gated by
 * CurrentStatus, where 1 means on. Start launches a request to the ad server and meanwhile loads
 * the last stored switch from PlayerAccountDB. If the switch is on, Start registers the app ID
 * and, while OpenApp is 0, shows the splash ad. When the server answers with code 200, its body is
 * parsed into CurrentStatus and stored. The banner and interstitial methods read CurrentStatus
 * when they are called, so a later server answer changes their behaviour.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using System.Runtime.InteropServices;
public class PlayIOSAD : MonoBehaviour
{
    /// <summary>
    /// These entry points resolve only where their native code is linked into the player through
    /// "__Internal", as in an iOS build.
    /// </summary>
    [DllImport("__Internal")]
    private static extern void unityRegisteredAppID(string unityAppID);

    [DllImport("__Internal")]
    private static extern void unityOpenScreeenAdAction();

    [DllImport("__Internal")]
    private static extern void unityBannerAdAction(int bannerPosition);

    [DllImport("__Internal")]
    private static extern void unityInsetScreenAdAction();

    [DllImport("__Internal")]
    private static extern void removeBannerAdView();


    // 接入的AppId
    public string m_UnityAppID = "testtest";
    public string m_ADServerUrl = "www.baidu.com";

    public static PlayIOSAD Instance = null;

    /// <summary>
    /// The log grows for the whole session, and every ShowMsg rewrites the entire Text from it.
    /// </summary>
    private StringBuilder m_sLog = new StringBuilder();
    // 服务器网址
    public string ADServerUrl = "http://203.0.113.10:8800";
    // 广告开关状态 0---关闭 1---打开
    public int CurrentStatus;
    public Text mLogTxt;

    void Awake()
    {
        Instance = this;
    }

    // Use this for initialization
    void Start()
    {
        // The request is asynchronous, so Start reads the cached state from the previous run; the
        // server's answer switches the ads of this launch when it arrives, the splash from the next.
        StartCoroutine(SendUrl());
        // StartCoroutine runs SendUrl only up to its first yield, so the stored value assigned
        // here is what gates InitADDll, and the server result overwrites CurrentStatus later.
        CurrentStatus = PlayerAccountDB.IosState;

        if(CurrentStatus == 1)
        {
            InitADDll();
        }

    }
    IEnumerator SendUrl()
    {
        //开始请求网络
        using (UnityWebRequest www = UnityWebRequest.Get(ADServerUrl))
        {
            //开始请求
            yield return www.Send();

            // A transport error, or a response without an error but with a code other than 200,
            // leaves both CurrentStatus and the stored state unchanged.
            if (www.error != null)
            {
                Debug.Log(www.error);

            }
            else if (www.responseCode == 200)
            {
                //网络请求返回成功 0---关闭 1---打开
                Debug.Log(www.downloadHandler.text);
                // TryParse accepts surrounding whitespace, so a body of "1\n" gives 1; a body that
                // is not an integer sets CurrentStatus to 0, and that 0 is stored below, turning
                // ads off.
                int.TryParse(www.downloadHandler.text,out CurrentStatus);
                // Start skipped the init while the stored switch was off: register before any ad shows.
                if (CurrentStatus == 1 && PlayerAccountDB.IosState != 1)
                {
                    unityRegisteredAppID(m_UnityAppID);
                }
                // The check above must read the stored value before this line replaces it; with
                // the order swapped, IosState would already equal 1 and registration would never
                // happen.
                PlayerAccountDB.SetIosState(CurrentStatus);
            }
        }
        
    }

    private void ShowMsg(string msg)
    {
        // Each log line is prefixed with Time.time, in seconds since startup.
        m_sLog.AppendLine(string.Format("{0}  {1}", Time.time, msg));
        if(mLogTxt != null)
        {
            mLogTxt.text = m_sLog.ToString();
        }
    }

    public void InitADDll()
    {
        ShowMsg("InitADDll..");
        unityRegisteredAppID(m_UnityAppID);

        // OpenApp is set to 1 right after the splash, so later calls to InitADDll skip the splash
        // while that stored value stays 1.
        if (PlayerAccountDB.OpenApp == 0)
        {
            //初始化插屏广告才会显示
            PlayIOSAD_OpenScreeenAD();
            PlayerAccountDB.SetOpenApp(1);
        }
    }

    public void PlayIOSAD_OpenScreeenAD()
    {
        // Devices whose model string starts with "iPa" get no splash ad, whatever CurrentStatus
        // is.
        if (SystemInfo.deviceModel.ToString().Substring(0, 3) == "iPa")
        {

        }
        else
        {
            //如果是 开屏广告
            if (CurrentStatus == 1)
            {
                Debug.Log("开屏");
                unityOpenScreeenAdAction();
                ShowMsg("开屏广告");
            }
        }
    }

    public void PlayIOSAD_BannerAD(int bannerPosition)
    {
        string s = string.Format("{0} PlayIOSAD_BannerAD={1} Start..", Time.time, bannerPosition);

        // The current banner is removed before any check, so a call with ads on replaces the
        // banner rather than adding a second one.
        removeBannerAdView();
        if (CurrentStatus == 1)
        {
            unityBannerAdAction(bannerPosition);
            Debug.LogFormat("{0} 调用iOS 显示Banner广告完成!", Time.time);
            ShowMsg("调用iOS 显示Banner广告完成");
        }
        else
        {
            // With ads off, this removes the banner a second time; RemoveBannerAd ignores its
            // position argument.
            RemoveBannerAd(bannerPosition);
        }
    }
    /// <summary>
    /// 删除banner广告
    /// </summary>
    /// <param name="bannerPosition">1 顶部， ,2 底部</param>
    public void RemoveBannerAd(int bannerPosition)
    {
        removeBannerAdView();
        return;
    }

    public void PlayIOSAD_InsertPageAD()
    {
        string s = string.Format("{0} PlayIOSAD_InsertPageAD Start..", Time.time);

        // When ads are off, nothing is called and nothing is logged.
        if (CurrentStatus == 1)
        {
            unityInsetScreenAdAction();
            Debug.LogFormat("{0} 调用iOS 显示插屏广告完成!", Time.time);
        }

    }
}
