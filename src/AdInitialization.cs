/*
 * Sets up the ad networks during a splash or loading step, then moves to the next scene in the
 * build order. Awake restores normal time and prepares the StartApp interstitial. Start checks the
 * "Removeads" preference and, when it is 0, passes the trimmed IDs to static fields and loads ads.
 * Start then schedules a loading ad and the scene change.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AdInitialization : MonoBehaviour {
    [SerializeField]
    private string AdmobBannerIdTop;
    [SerializeField]
    private string AdmobBannerIdBottom;
    [SerializeField]
    private string AdmobBannerIdLeft;
    [SerializeField]
    private string AdmobBannerIdRight;
    [SerializeField]
    private string AdmobInterstitialId;
    [SerializeField]
    private string AdmobNativeExpressIdAtBottomLeft;
    [SerializeField]
    private string AdmobNativeExpressIdAtBottomRight;
    [SerializeField]
    private string AdmobrewardBasedVideoId;
    [SerializeField]
    private string UnityId;
    [SerializeField]
    private string StartappId;
    [SerializeField]
    private string HeyzapId;
    [SerializeField]
    private string AppLovin_sdk_Key;
    [SerializeField]
    private string FacebookBannerId;
    [SerializeField]
    private string FacebookInterstitialId;
    [SerializeField]
    private string FacebookNativeIdLeft;
    [SerializeField]
    private string FacebookNativeIdRight;
    [SerializeField]
    private float loadingtime = 6.0f;

    void Awake()
    {
        // Invoke counts scaled time, so a timeScale of 0 carried over from a paused scene would
        // stop both timed calls.
        Time.timeScale = 1.0f;
        // This runs in Awake, so it happens even after ads have been removed.
        AdsManager.Instance.InitStartAppInterstitial(StartappId);
      
    }

    // Use this for initialization
    void Start () {
        // GetInt returns 0 for a key that was never set, so ads stay on until a nonzero value is
        // stored.
        if (PlayerPrefs.GetInt("Removeads") == 0)
        {
            // The IDs are copied into statics before the load and show calls below. Trim strips
            // spaces pasted in the Inspector.
            AdsManager.AdmobBannerIdTop = AdmobBannerIdTop.Trim();
            AdsManager.AdmobBannerIdLeft = AdmobBannerIdLeft.Trim();
            AdsManager.AdmobBannerIdRight = AdmobBannerIdRight.Trim();
            AdsManager.AdmobBannerIdBottom = AdmobBannerIdBottom.Trim();
            AdsManager.AdmobInterstitialId = AdmobInterstitialId.Trim();
            AdsManager.AdmobNativeExpressIdAtBottomLeft = AdmobNativeExpressIdAtBottomLeft.Trim();
            AdsManager.AdmobNativeExpressIdAtBottomRight = AdmobNativeExpressIdAtBottomRight.Trim();
            AdsManager.AdmobrewardBasedVideoId = AdmobrewardBasedVideoId.Trim();
            AdsManager.FacebookInterstitialId = FacebookInterstitialId.Trim();
            AdsManager.FacebookBannerId = FacebookBannerId.Trim();

            NativeAdTest_Left.FacebookNativeIdLeft= FacebookNativeIdLeft.Trim();
            NativeAdTest_Right.FacebookNativeIdRight = FacebookNativeIdRight.Trim();

            AdsManager.Instance.LoadAdmobInterstitial();
            AdsManager.Instance.LoadAdmobRewardBasedVideo();
            AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
            AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();

            AdsManager.Instance.InitUnityadd(UnityId.Trim());
            AdsManager.Instance.ShowStartAppSplash();


            AdsManager.Instance.InitHeyzapAds(HeyzapId.Trim());

            AdsManager.Instance.InitAppLovin(AppLovin_sdk_Key.Trim());
            AdsManager.Instance.LoadAppLovinInterstitial();
            AdsManager.Instance.LoadAppLovinRewardedVideo();


            AdsManager.Instance.LoadFacebookInterstitial();


            Invoke("ShowGameLoading", loadingtime - 2);
        }
        else
        {

            // Without ads, the scene still waits 2 seconds before moving on.
            loadingtime = 2.0f;
        }

        // Invoke finds methods by their name string, so renaming ShowNextLevel or ShowGameLoading
        // breaks these calls without a compile error.
        Invoke("ShowNextLevel", loadingtime);

        AdsTypeAndDefaultSetting.ClassDefaultSetting();

    }
    void ShowBanner()
    {
    }
    void ShowNextLevel()
    {
        // The next scene must directly follow this one in the build settings.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    void ShowGameLoading()
    {
        AdsManager.Instance.ShowGameLoadingAds();
    }

   

}
