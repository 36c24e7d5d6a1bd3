using System.Collections.Generic;
using Heyzap;
using UnityEngine.Advertisements;
using Xunit;

public class HeyzapTests : SceneTest
{
    readonly List<ShowResult> results = new List<ShowResult>();

    public HeyzapTests()
    {
        SendCommonEvent.Instance.ADEvent += results.Add;
    }

    [Fact]
    public void StartReplacesTheBannerWithOneAtTheBottom()
    {
        // No command is run here: the first second of the loaded scene has already printed the old
        // banner's destruction followed by a bottom banner.
        Assert.Matches("Heyzap banner: destroyed\\s+Heyzap banner: bottom", output.ToString());
        Assert.Equal(HZBannerShowOptions.POSITION_BOTTOM, HZBannerAd.State);
    }

    [Fact]
    public void RandomAdPlaysEitherKindAndReportsFinishedOnce()
    {
        bool skippable = false, rewarded = false;
        // The ad kind is chosen at random, so up to 16 plays are tried until both a skippable and
        // a rewarded ad have been seen.
        for (int i = 0; i < 16 && !(skippable && rewarded); i++)
        {
            // Cleared on each try so that every single play must report exactly one Finished.
            results.Clear();
            string played = Run("FyberUIManger.RandomPlayAd");
            skippable |= played.Contains("HZVideoAd: hide");
            rewarded |= played.Contains("HZIncentivizedAd: incentivized_result_complete");
            Assert.Equal(new[] { ShowResult.Finished }, results);
        }
        Assert.True(skippable && rewarded);
    }

    [Fact]
    public void InterstitialWithNothingFetchedIsNotReady()
    {
        // With nothing fetched, the not-ready log line is printed and the game receives no result
        // at all.
        Assert.Contains("可跳过广告没有准备", Run("FyberUIManger.InterstitialAdsOnclick"));
        Assert.Empty(results);
    }

    [Fact]
    public void DestroyRemovesTheBanner()
    {
        Run("FyberUIManger.BannerAdsDestoryButtonOnclick");
        Assert.Null(HZBannerAd.State);
    }

    [Fact]
    public void MusicSwitchesOffThenOn()
    {
        Run("FyberUIManger.NotCanPlay");
        Assert.Contains("- AudioSource enabled=False", Run("scene"));
        Run("FyberUIManger.SetCanPlay");
        Assert.Contains("- AudioSource enabled=True", Run("scene"));
    }

    [Fact]
    public void FetchFailureReachesTheGameAsFailed()
    {
        // NoFill is static, so it is reset in finally to keep later tests from seeing fetches fail
        // even if Run throws.
        HeyzapAds.NoFill = true;
        try
        {
            Run("FyberUIManger.RandomPlayAd");
        }
        finally
        {
            HeyzapAds.NoFill = false;
        }
        Assert.Equal(new[] { ShowResult.Failed }, results);
    }
}
