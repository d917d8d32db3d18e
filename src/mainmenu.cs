/*
 * Handles the main menu buttons: next loads the control selection scene, exit swaps the menu panel
 * for a confirmation panel and shows an ad, yes quits, and no swaps the panels back. Two more
 * buttons open store pages.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {

	public GameObject mainMenuPanel,exitPanel;

	// Use this for initialization
	void Start () {
		Time.timeScale=1.0f;
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
        AdsManager.Instance.ShowAdmobSmallBannerTopRight();
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void next()
	{
		Application.LoadLevel ("ControlSelection");
	}
	

	public void yes()
	{
		Application.Quit ();
	}
	
	public void no()
	{
		mainMenuPanel.SetActive (true);
		exitPanel.SetActive (false);


	}
	
	public void exit()
	{
		mainMenuPanel.SetActive (false);
		exitPanel.SetActive (true);
          AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.Quit);
		
	}
	public void moregames()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");		
	}
	public void rate()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.drive.farming.tractor.cargo.sim");		
	}


}
