using UnityEngine;
using UnityEngine.UI;
public class FieldReplacementPower1 : MonoBehaviour {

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
		// Only a Player-tagged collider grants the 4 power and destroys this pickup.
		if(col.gameObject.tag == "Player")
		{
			GamePlay.powerCount +=  4;
			power.Instance.Power_Image.fillAmount = GamePlay.powerCount/100f;
			Destroy(gameObject);
		}
	}
}
