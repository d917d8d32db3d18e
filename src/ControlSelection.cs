/*
 * Button handlers store the chosen control scheme as a string under the "Controls" PlayerPrefs
 * key, then load LevelSelection, so readers must match these exact stored strings.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ControlSelection : MonoBehaviour 
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	public void Buttons()
	{
		PlayerPrefs.SetString("Controls","Button");
		Application.LoadLevel("LevelSelection");
	}
	public void Tilt()
	{
		PlayerPrefs.SetString("Controls","tilt");
		Application.LoadLevel("LevelSelection");
	}
	public void Steering()
	{
		PlayerPrefs.SetString("Controls","stering");
		Application.LoadLevel("LevelSelection");
	}
}
