// Stand-in for the Heyzap ad SDK: no ad network is reached. A fetched ad plays out at once, its
// states raised to the game's listener, and the banner calls print what the network would show.
using UnityEngine;

namespace Heyzap
{
    public class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        /// <summary>Set by a test alone: the network has no ad to fill a fetch.</summary>
        public static bool NoFill;

        public static void Start(string publisherId, int options)
        {
            Debug.Log("Heyzap started for " + publisherId);
        }

        public static void ShowMediationTestSuite()
        {
            Debug.Log("Heyzap mediation test suite shown");
        }

        /// <summary>True when an ad on screen takes the back press; here an ad has closed before Show returns.</summary>
        public static bool OnBackPressed()
        {
            return false;
        }
    }

    /// <summary>One ad format: Fetch makes one ad available, Show plays it and uses it up.</summary>
    public class HZAd<T>
    {
        public delegate void AdDisplayListener(string adState, string adTag);

        static AdDisplayListener listener;
        static bool available;

        public static void SetDisplayListener(AdDisplayListener displayListener)
        {
            listener = displayListener;
        }

        public static void Fetch()
        {
            if (HeyzapAds.NoFill) Raise("fetch_failed"); else available = true;
        }

        public static bool IsAvailable()
        {
            return available;
        }

        public static void Show()
        {
            if (!available) return;
            available = false;
            Raise("show");
            if (typeof(T) == typeof(HZIncentivizedAd)) Raise("incentivized_result_complete");
            Raise("hide");
        }

        static void Raise(string adState)
        {
            Debug.Log(typeof(T).Name + ": " + adState);
            if (listener != null) listener(adState, "default");
        }
    }

    public class HZVideoAd : HZAd<HZVideoAd> { }

    public class HZIncentivizedAd : HZAd<HZIncentivizedAd> { }

    public class HZBannerShowOptions
    {
        public const string POSITION_BOTTOM = "bottom";

        public string Position;
    }

    public class HZBannerAd
    {
        /// <summary>Where the banner shows, "hidden", or null when there is none.</summary>
        public static string State;

        public static void ShowWithOptions(HZBannerShowOptions options)
        {
            Set(options.Position);
        }

        public static void Hide()
        {
            Set("hidden");
        }

        public static void Destroy()
        {
            Set(null);
        }

        static void Set(string state)
        {
            State = state;
            Debug.Log("Heyzap banner: " + (state ?? "destroyed"));
        }
    }
}
