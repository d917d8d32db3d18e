using UnityEngine;

public class sandRemove : MonoBehaviour
{
    /// <summary>
    /// Set when the Player enters this trigger, the sand delivered (levels 2 and 6); Start
    /// clears it because static values outlive scenes.
    /// </summary>
    public static bool trolyreMove = false;

    void Start()
    {
		trolyreMove=false;
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag=="Player")
		{
			trolyreMove=true;
		}
    }
}
