/*
 * Drives the level-select screen: every frame it hides the lock overlay of each level whose
 * predecessor is recorded as finished in PlayerPrefs. Each level button stores its number in a
 * static field, swaps the level panel for the loading panel and starts a coroutine that shows ads
 * and loads the gameplay scene four seconds later. The back button returns to the main menu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class LevelSelection : MonoBehaviour {

    public GameObject loadingPanel,levelPanel;
    /// <summary>
    /// Chosen level number; starts at 0 and keeps the last pick. It is static, so its value stays
    /// readable after the scene changes.
    /// </summary>
    public static int l=0;
    public GameObject lvl2_Lock;
    public GameObject lvl3_Lock;
    public GameObject lvl4_Lock;
    public GameObject lvl5_Lock;
    public GameObject lvl6_Lock;
    public GameObject lvl7_Lock;
    public GameObject lvl8_Lock;
    public GameObject lvl9_Lock;
    public GameObject lvl10_Lock;

	// Use this for initialization
	void Start () {
		// Resets the time scale to normal so the scaled four-second wait in wait() can finish,
		// even if an earlier scene left the game paused at 0.
		Time.timeScale=1.0f;
          if (AdsManager.Instance) {
              AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
          }
	}
	
	// Update is called once per frame
	void Update () {
		// Level N+1 unlocks when key lvlN holds exactly N, e.g. lvl3 == 3 hides lvl4_Lock. Locks
		// are only hidden here, never shown again.
		if (PlayerPrefs.GetInt ("lvl1") == 1) {
			lvl2_Lock.SetActive(false);		
		}	
		if (PlayerPrefs.GetInt ("lvl2") == 2) {
			lvl3_Lock.SetActive(false);		
		}	
		if (PlayerPrefs.GetInt ("lvl3") == 3) {
			lvl4_Lock.SetActive(false);		
		}
		if (PlayerPrefs.GetInt ("lvl4") == 4) {
			lvl5_Lock.SetActive(false);		
		}
		if (PlayerPrefs.GetInt ("lvl5") == 5) {
			lvl6_Lock.SetActive(false);		
		}
		if (PlayerPrefs.GetInt ("lvl6") == 6) {
			lvl7_Lock.SetActive(false);		
		}
		if (PlayerPrefs.GetInt ("lvl7") == 7) {
			lvl8_Lock.SetActive(false);		
		}
		if (PlayerPrefs.GetInt ("lvl8") == 8) {
			lvl9_Lock.SetActive(false);		
		}
		if (PlayerPrefs.GetInt ("lvl9") == 9) {
			lvl10_Lock.SetActive(false);		
		}


	}

	public void level1()
	{
		levelPanel.SetActive (false);
		// All ten handlers use this order: hide the list, record the level, show loading, then
		// start the delayed load.
		l=1;
		loadingPanel.SetActive(true);
		StartCoroutine(wait());

	}
    public void level2()
    {
		levelPanel.SetActive (false);
		l=2;
		loadingPanel.SetActive(true);
		StartCoroutine(wait());
    }
    public void level3()
    {
		levelPanel.SetActive (false);
		l=3;
		loadingPanel.SetActive(true);
		StartCoroutine(wait());
    }
    public void level4()
    {
		levelPanel.SetActive (false);
		l=4;
		loadingPanel.SetActive(true);
		StartCoroutine(wait());
    }
    public void level5()
    {
		levelPanel.SetActive (false);
		l=5;
		loadingPanel.SetActive(true);
		StartCoroutine(wait());
    }
	public void level6()
	{
		levelPanel.SetActive (false);
		l=6;
		loadingPanel.SetActive(true);
		StartCoroutine(wait());
	}
	public void level7()
	{
		levelPanel.SetActive (false);
		l=7;
		loadingPanel.SetActive(true);
		StartCoroutine(wait());
	}
	public void level8()
	{
		levelPanel.SetActive (false);
		l=8;
		loadingPanel.SetActive(true);
		StartCoroutine(wait());
	}
	public void level9()
	{
		levelPanel.SetActive (false);
		l=9;
		loadingPanel.SetActive(true);
		StartCoroutine(wait());
	}
	public void level10()
	{
		levelPanel.SetActive (false);
		l=10;
		loadingPanel.SetActive(true);
		StartCoroutine(wait());
	}

	public void back()
	{
		// The scene switch takes effect after this frame, so the ad calls below still run.
		Application.LoadLevel ("MainMenu");
          if (AdsManager.Instance) {
              AdsManager.Instance.ShowBackPressAds(AdsTypeAndDefaultSetting.LevelSelectionBack);
              AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
          }
	}


    IEnumerator wait()
    {
        if (AdsManager.Instance)
        {
            AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
            AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
            AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
            AdsManager.Instance.ShowFacebookInterstitial();
        }
        yield return new WaitForSeconds(4);
        Application.LoadLevel("GamePlay");
    }
  
}
