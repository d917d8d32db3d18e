/*
 * Publishes the first instance to run Start as the static Instance; later instances leave it
 * unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class power : MonoBehaviour {

    public bool healthCheck;
    public float healthImage;
    public static power Instance;

    public Image Power_Image;
    
	void Start () {
		if (Instance == null) {
            Instance = this;
		}
    }

    void Update()
    {
        
    }
    
}
