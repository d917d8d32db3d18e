using UnityEngine;
using UnityEngine.UI;

public class FieldReplacementPower : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			GamePlay.powerCount +=  4;
			// Bar fill is power out of 100: power 40 shows the bar 0.4 full.
			power.Instance.Power_Image.fillAmount = GamePlay.powerCount/100f;
			Destroy(gameObject);
		}
	}
}
