using UnityEngine;

public class OPenDoor : MonoBehaviour {
	
	public GameObject Door;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
		// Only the Player tag opens it; the Animator is enabled here and never turned off again.
		if (other.gameObject.tag == "Player"){
			Door.GetComponent<Animator>().enabled = true;		
		}

    }
}
