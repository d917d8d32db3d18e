using UnityEngine;

public class sandRemove : MonoBehaviour
{
    /// <summary>
    /// Set when the Player enters this trigger, the sand delivered (levels 2 and 6); Start
    /// clears it because static values outlive scenes.
    /// </summary>
    public static bool trolyRemoved = false;

    void Start()
    {
		trolyRemoved=false;
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag=="Player")
		{
			trolyRemoved=true;
		}
    }
}
