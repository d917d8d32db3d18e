using UnityEngine;

public class onwater : MonoBehaviour {


	/// <summary>
	/// Static, so it survives scene loads; set on contact with layer 4 and never cleared here.
	/// </summary>
	public static bool fail=false;
	// Use this for initialization
	void Start () {
		Time.timeScale=1.0f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.layer==4){
			fail=true;			
		}
	}
}
