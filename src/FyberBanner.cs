/*
 * Shows a bottom banner ad through FyberUIManger.Instance 0.2 seconds after this object starts.
 */
using UnityEngine;

public class FyberBanner : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        CancelInvoke("FyberBannerOnClick");
        Invoke("FyberBannerOnClick", 0.2f);

    }

    void FyberBannerOnClick()
    {
        FyberUIManger.Instance.BannerAdsButtonOnclick();
    }
}
