/*
 * Sets a static flag while an object tagged damageCar is inside this trigger and clears it when
 * the object leaves; Start also clears it.
 */
using UnityEngine;

public class park1 : MonoBehaviour
{
	GameObject parkingtext;

    public static bool park = false;

    void Start()
    {
		Time.timeScale=1.0f;
		park=false;
    }    

    void Update()
    {
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag=="damageCar")
		{
			park=true;
			print ("park1");
			 
  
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
