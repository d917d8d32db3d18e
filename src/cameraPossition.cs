using UnityEngine;

public class cameraPossition : MonoBehaviour {

	RCC_Camera cam;
	public GameObject camera;


	// Use this for initialization
	void Start () {
		Time.timeScale=1.0f;
		cam=camera.GetComponent<RCC_Camera>();
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// Applied every frame while the camera is active, so these values override other changes
		// to height and distance.
		if (camera.activeInHierarchy) {
			CameraPositio();		
		}
	}

	public void CameraPositio(){
		 cam.height = 15.0f;
		 cam.distance=10.0f;
	}

}
