using UnityEngine;
using StartApp;


public class StartAppBackPlugin : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartAppWrapper.loadAd ();
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyUp(KeyCode.Escape)) 
		{
			// Quits only when the StartApp wrapper returns false for this back press.
			if (!StartAppWrapper.onBackPressed(gameObject.name))
				exit();
		}
	}
	
	void exit()
	{
		Application.Quit();
	}
}
