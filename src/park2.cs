/*
 * Holds a static flag that is true while an object tagged damageCar overlaps this trigger, false
 * once it leaves, and reset to false when Start runs.
 */
using UnityEngine;

public class park2 : MonoBehaviour
{
    
    GameObject parkingtext;

    public static bool park = false;

    // Use this for initialization
    void Start()
    {
		Time.timeScale=1.0f;
		park=false;
    }
    

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag=="damageCar")
		{
			park=true;
			print ("park2");
			 
		}
		
    }
	void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag=="damageCar")
		{
			park=false;
		}
    }
}
