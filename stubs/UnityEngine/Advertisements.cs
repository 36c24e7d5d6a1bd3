// Stand-in for Unity Ads (UnityEngine.Advertisements): the ad result that the game hands on.
namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }
}
