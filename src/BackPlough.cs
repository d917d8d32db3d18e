/*
 * Swings a plough arm about its local Z axis in response to LoaderControler.bacut, and flags when
 * the arm is lowered. A self-restarting coroutine runs roughly every 0.01 seconds and keeps the
 * angle within a clamped range. Once the angle reaches -8 or less, it sets GamePlay and
 * ChangeTextureBack state and releases the player's Rigidbody.
 */
using UnityEngine;
using System.Collections;

public class BackPlough : MonoBehaviour {

	public Transform arm;
	/// <summary>
	/// Cached once in Start and then only changed here, so any rotation other code gives the arm is
	/// overwritten on the next tick.
	/// </summary>
	Vector3 armRot;
	public float armSpeed;
	public float minArmAngle, maxArmAngle;
	public GameObject Player;

	void Start () {
		armRot = arm.localEulerAngles;
        Player = GameObject.FindGameObjectWithTag("Player");
		StartCoroutine (wait ());
  
	}

	void Update () {
	}

	IEnumerator wait(){
		yield return new WaitForSeconds (0.01f);
		// Swaps the limits if they were entered in reverse, so the range checks below always
		// compare against min ≤ max.
		if (minArmAngle > maxArmAngle) {
			float olds = maxArmAngle;
			maxArmAngle = minArmAngle;
			minArmAngle = olds;
		}
        // A step is applied only if the result stays within range; for example, with speed 30 and
        // deltaTime 0.02, the step is 0.6.
        if (LoaderControler.bacut == -2 && (armRot.z + armSpeed * Time.deltaTime) >= minArmAngle && (armRot.z + armSpeed * Time.deltaTime) <= maxArmAngle) {
			armRot.z += armSpeed * Time.deltaTime;
		} else {
            if (LoaderControler.bacut == 2 && (armRot.z - armSpeed * Time.deltaTime) >= minArmAngle && (armRot.z - armSpeed * Time.deltaTime) <= maxArmAngle) {
				armRot.z -= armSpeed * Time.deltaTime;
			} 
		}

		arm.localEulerAngles = armRot;

		// Lowered arm: enables physics on the player and paints through ChangeTextureBack;
		// otherwise it clears both flags.
		if (armRot.z <= -8) {
			GamePlay.checkBackPlug = true;
            Player.GetComponent<Rigidbody>().isKinematic = false;
            ChangeTextureBack.Instance.Plug_Chk = true;
            ChangeTextureBack.Instance.Call_MaponTarget();
		} else {
			GamePlay.checkBackPlug = false;
            ChangeTextureBack.Instance.Plug_Chk = false;
		}
		// Re-arms the loop, so the arm update repeats for as long as the object exists.
		StopCoroutine (wait ());
		StartCoroutine (wait ());
	}


}
