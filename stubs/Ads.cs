// Stand-in for the ads manager package and the StartApp back-press plug-in. No ad network is
// reached: each call prints "ad: Method argument", and StartApp shows no back ad.
using UnityEngine;

public class AdsManager : MonoBehaviour
{
    public static AdsManager Instance;
    public static string AdmobBannerIdTop, AdmobBannerIdBottom, AdmobBannerIdLeft, AdmobBannerIdRight, AdmobInterstitialId,
        AdmobNativeExpressIdAtBottomLeft, AdmobNativeExpressIdAtBottomRight, AdmobrewardBasedVideoId, FacebookInterstitialId, FacebookBannerId;

    void Awake()
    {
        // Kept across loads; scene 0 loaded again makes no second one.
        if (Instance)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    static void Ad(string method, string argument = "") { print(("ad: " + method + " " + argument).TrimEnd()); }

    public void InitStartAppInterstitial(string id) { Ad("InitStartAppInterstitial", id); }
    public void InitUnityadd(string id) { Ad("InitUnityadd", id); }
    public void InitHeyzapAds(string id) { Ad("InitHeyzapAds", id); }
    public void InitAppLovin(string key) { Ad("InitAppLovin", key); }
    public void LoadAdmobInterstitial() { Ad("LoadAdmobInterstitial"); }
    public void LoadAdmobRewardBasedVideo() { Ad("LoadAdmobRewardBasedVideo"); }
    public void LoadAppLovinInterstitial() { Ad("LoadAppLovinInterstitial"); }
    public void LoadAppLovinRewardedVideo() { Ad("LoadAppLovinRewardedVideo"); }
    public void LoadFacebookInterstitial() { Ad("LoadFacebookInterstitial"); }
    public void ShowStartAppSplash() { Ad("ShowStartAppSplash"); }
    public void ShowGameLoadingAds() { Ad("ShowGameLoadingAds"); }
    public void ShowFacebookInterstitial() { Ad("ShowFacebookInterstitial"); }
    public void ShowBackPressAds(string type) { Ad("ShowBackPressAds", type); }
    public void ShowLevelPauseCompleteQuitAds(string type) { Ad("ShowLevelPauseCompleteQuitAds", type); }
    public void ShowAdmobLargeBannerAtBottomLeft() { Ad("ShowAdmobLargeBannerAtBottomLeft"); }
    public void ShowAdmobLargeBannerAtBottomRight() { Ad("ShowAdmobLargeBannerAtBottomRight"); }
    public void HideAdmobLargeBannerAtBottomLeft() { Ad("HideAdmobLargeBannerAtBottomLeft"); }
    public void HideAdmobLargeBannerAtBottomRight() { Ad("HideAdmobLargeBannerAtBottomRight"); }
    public void ShowAdmobSmallBannerTopLeft() { Ad("ShowAdmobSmallBannerTopLeft"); }
    public void ShowAdmobSmallBannerTopRight() { Ad("ShowAdmobSmallBannerTopRight"); }
    public void HideAdmobSmallBannerAtTopLeft() { Ad("HideAdmobSmallBannerAtTopLeft"); }
    public void HideAdmobSmallBannerAtTopRight() { Ad("HideAdmobSmallBannerAtTopRight"); }
}

/// <summary>The ad placement of each kind of screen, set by ClassDefaultSetting().</summary>
public static class AdsTypeAndDefaultSetting
{
    public static string LevelSelectionBack, Quit, Pause, levelcomplete, levelFailed;

    public static void ClassDefaultSetting()
    {
        LevelSelectionBack = "LevelSelectionBack";
        Quit = "Quit";
        Pause = "Pause";
        levelcomplete = "levelcomplete";
        levelFailed = "levelFailed";
    }
}

public static class NativeAdTest_Left
{
    public static string FacebookNativeIdLeft;
}

public static class NativeAdTest_Right
{
    public static string FacebookNativeIdRight;
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void loadAd() { MonoBehaviour.print("ad: StartApp loadAd"); }

        /// <summary>Answers whether a back ad took the press; the stand-in shows none.</summary>
        public static bool onBackPressed(string gameObjectName)
        {
            MonoBehaviour.print("ad: StartApp onBackPressed " + gameObjectName);
            return false;
        }
    }
}
