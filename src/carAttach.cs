/*
 * When the player enters this trigger and three seconds pass, the visible car model switches from
 * car1 to car2 and the link object and picture appear. The first three arrows are shown, the other
 * two are hidden, and the player is moved to a fixed position and heading.
 */
using UnityEngine;
using System.Collections;

public class carAttach : MonoBehaviour {

	GameObject Link1; 
	GameObject player;
	GameObject DamageCar;

	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject pic;
	public GameObject linkcarAttach;
	public GameObject arrow1;
	public GameObject arrow2;
	public GameObject arrow3;
	public GameObject arrow4;
	public GameObject arrow5;
	public static bool damgcarpark;
		
	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag("Player");
		Time.timeScale=1.0f;
		car1.SetActive (true);
		car2.SetActive (false);
		car3.SetActive (false);
	
	}
	
	// Update is called once per frame
	void Update () { 

	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player"){
			StartCoroutine(attach());
		}

	}

	IEnumerator attach(){

		yield return new WaitForSeconds (3);
		linkcarAttach.SetActive (true);
		pic.SetActive (true);
		car1.SetActive (false);
		car2.SetActive (true);
		car3.SetActive (false);
		arrow1.SetActive (true);
		arrow2.SetActive (true);
		arrow3.SetActive (true);
		arrow4.SetActive (false);
		arrow5.SetActive (false);
		player.transform.position = new Vector3(381.96f,37.08f,173.11f);
		// Pitch and roll are copied from this trigger object, not the player; only yaw is forced
		// to 270.
		Vector3 temp = gameObject.transform.rotation.eulerAngles;
		temp.y = 270;
		player.transform.rotation = Quaternion.Euler(temp);
	}
}
