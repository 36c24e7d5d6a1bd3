/* Stand-in for the native iOS ad plug-in that PlayIOSAD calls through [DllImport("__Internal")]:
   no ad network is reached; each function prints what an iOS device would show.
   stubs/Stubs.csproj builds it with gcc into lib__Internal.so beside the program. */
#include <stdio.h>

static void show(const char *what, const char *detail)
{
    printf("[iOS] %s%s\n", what, detail);
    fflush(stdout);
}

void unityRegisteredAppID(const char *unityAppID) { show("ad SDK registered with app id ", unityAppID); }

void unityOpenScreeenAdAction(void) { show("splash ad shown", ""); }

void unityBannerAdAction(int bannerPosition)
{
    char position[16];
    snprintf(position, sizeof position, "%d", bannerPosition);
    show("banner ad shown at position ", position);
}

void unityInsetScreenAdAction(void) { show("interstitial ad shown", ""); }

void removeBannerAdView(void) { show("banner ad removed", ""); }
