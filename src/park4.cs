using UnityEngine;

public class park4 : MonoBehaviour
{

	/// <summary>
	/// True while a damageCar-tagged collider stays in this trigger; reset in Start since the
	/// static value persists.
	/// </summary>
	public static bool park = false;
	// Use this for initialization
	void Start ()
	{
		Time.timeScale=1.0f;
		park=false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag=="damageCar")
		{
			park=true;
			print ("park4");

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
