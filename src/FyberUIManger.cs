/*
 * Drives Heyzap ads. Start initialises the SDK and installs display listeners for the skippable
 * video and the rewarded ad, and these listeners turn ad states into SendCommonEvent.SendEvent_AD
 * calls with Finished or Failed. RandomPlayAd picks one of the two ad kinds with equal odds,
 * fetches it and tries to show it straight away. Banner display destroys the current banner before
 * showing a new one at the bottom. Awake publishes the instance as Instance, which FyberBanner
 * relies on, and SetCanPlay and NotCanPlay toggle the background music component.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class FyberUIManger : MonoBehaviour
{
    public static FyberUIManger Instance = null;

    /// <summary>
    /// 背景音乐
    /// </summary>
    public AudioSource m_bgMusic;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        SetCallBack();

    }

    public void SetCanPlay()
    {
        // The music is switched by enabling or disabling the whole AudioSource component, and a
        // disabled AudioSource stops playing.
        m_bgMusic.enabled = true;
    }
    public void NotCanPlay()
    {
        m_bgMusic.enabled = false;
    }

    private void ShowMediationTestSuiteButtoncOnClick()
    {
        Heyzap.HeyzapAds.ShowMediationTestSuite();
    }

    public void InterstitialAdsOnclick()
    {
        if (Heyzap.HZVideoAd.IsAvailable())
        {
            print("触发可跳过广告");
            Heyzap.HZVideoAd.Show();
        }
        else
        {
            print("可跳过广告没有准备");
        }
    }


    private void FetchHZIncentivizedAdAdsButtonOnclick()
    {
        Heyzap.HZIncentivizedAd.Fetch();
        print("获取激励广告方法以触发");
    }

    private void FetchHZVideoAdAdAdsButtonOnclick()
    {
        Heyzap.HZVideoAd.Fetch();
        print("获取普通广告方法以触发");
    }

    private void ShowVideoAdsButtonOnclick()
    {
        if (Heyzap.HZIncentivizedAd.IsAvailable())
        {
            print("触发不可跳过广告");
            Heyzap.HZIncentivizedAd.Show();
        }
        else
        {
            print("不可跳过广告没有准备");
        }
    }

    /// <summary>
    /// 随机播放广告
    /// </summary>
    public void RandomPlayAd()
    {
        // The integer overload of Range excludes its maximum, so v is 0 or 1 with equal chance.
        int v = UnityEngine.Random.Range(0, 2);
        if (0 == v)
        {
            // The show attempt follows the fetch immediately; if IsAvailable is still false, only
            // the "not ready" message prints and this path sends no SendEvent_AD.
            FetchHZVideoAdAdAdsButtonOnclick();
            InterstitialAdsOnclick();
        }
        else
        {
            FetchHZIncentivizedAdAdsButtonOnclick();
            ShowVideoAdsButtonOnclick();
        }
    }


    /// <summary>
    /// banner广告
    /// </summary>
    public void BannerAdsButtonOnclick()
    {
        // Destroying first means repeated calls replace the banner instead of adding another one.
        BannerAdsDestoryButtonOnclick();
        Heyzap.HZBannerShowOptions showOptions = new Heyzap.HZBannerShowOptions();
        showOptions.Position = Heyzap.HZBannerShowOptions.POSITION_BOTTOM;
        Heyzap.HZBannerAd.ShowWithOptions(showOptions);
        print("获取banner广告方法以触发");
    }
    /// <summary>
    /// 隐藏banner
    /// </summary> 
    private void BannerAdsHideButtonOnclick()
    {
        Heyzap.HZBannerAd.Hide();
    }

    /// <summary>
    /// 删除banner广
    /// </summary>
    public void BannerAdsDestoryButtonOnclick()
    {
        Heyzap.HZBannerAd.Destroy();
    }

    private void BackButtonOnOnClick()
    {
        // When OnBackPressed returns true, the SDK has handled the back press and the app keeps
        // running.
        if (Heyzap.HeyzapAds.OnBackPressed())
        {
            return;
        }

        //再次按返回键，退出
        Application.Quit();
    }


    private  void SetCallBack()
    {
        //普通广告
        Heyzap.HZVideoAd.AdDisplayListener listener = delegate (string adState, string adTag)
        {
            print("普通广告监听事件以触发");
            // The states are tested with separate ifs rather than else-if, but a given adState
            // string matches at most one branch.
            if (adState.Equals("show"))
            {
                print("播放广告");
            }
            if (adState.Equals("hide"))
            {
                print("隐藏广告，准备触发结算页面");
                // For the skippable video, "hide" is what reports Finished, so a viewer who skips
                // the ad still produces Finished.
                SendCommonEvent.Instance.SendEvent_AD(ShowResult.Finished);
                print("结算页面方法以触发");
            }
            if (adState.Equals("click"))
            {
                print("点击广告");
            }
            if (adState.Equals("failed"))
            {
                print("广告失败");
                SendCommonEvent.Instance.SendEvent_AD(ShowResult.Failed);
            }
            if (adState.Equals("fetch_failed"))
            {
                print("广告获取失败");
                // Both "failed" and "fetch_failed" map to ShowResult.Failed, so the receiver
                // cannot tell them apart.
                SendCommonEvent.Instance.SendEvent_AD(ShowResult.Failed);
            }

            print("可跳过广告回调状态触发结束");
        };

        Heyzap.HZVideoAd.SetDisplayListener(listener);
        print("普通广告监听事件以添加");


        //激励广告
        Heyzap.HZIncentivizedAd.AdDisplayListener listenerIn = delegate (string adState, string adTag)
        {
            print("激励广告监听事件以触发");
            if (adState.Equals("show"))
            {
                print("播放广告");
            }
            // For the rewarded ad, "hide" sends nothing; the result comes instead from the
            // incentivized_result states below.
            if (adState.Equals("hide"))
            {
                print("隐藏广告，准备触发结算页面");
                // The complete or incomplete result that a rewarded ad also raises sends Finished.
                print("结算页面方法以触发");
            }
            if (adState.Equals("click"))
            {
                print("点击广告");
            }
            if (adState.Equals("failed"))
            {
                print("广告失败");
                SendCommonEvent.Instance.SendEvent_AD(ShowResult.Failed);
            }
            if (adState.Equals("fetch_failed"))
            {
                print("广告获取失败");
                SendCommonEvent.Instance.SendEvent_AD(ShowResult.Failed);
            }
            if (adState.Equals("incentivized_result_complete"))
            {
                print("广告结束");
                SendCommonEvent.Instance.SendEvent_AD(ShowResult.Finished);
            }
            if (adState.Equals("incentivized_result_incomplete"))
            {
                print("隐藏广告2，准备触发结算页面");
                SendCommonEvent.Instance.SendEvent_AD(ShowResult.Finished);
                print("结算页面方法以触发");
            }

            print("不可跳过广告回调状态触发结束");
        };
        Heyzap.HZIncentivizedAd.SetDisplayListener(listenerIn);
        print("激励广告监听事件以添加");

    }


}
