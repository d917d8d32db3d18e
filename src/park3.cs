/*
 * Keeps a static flag raised while an object tagged damageCar stays inside this trigger; leaving
 * or Start lowers it.
 */
using UnityEngine;

public class park3 : MonoBehaviour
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
			print ("park3");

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
