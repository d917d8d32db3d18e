using UnityEngine;

public class dropCity : MonoBehaviour
{
    /// <summary>
    /// Set when the Player enters this trigger, the wheat brought to the city (level 10); Start
    /// clears it because static values outlive scenes.
    /// </summary>
    public static bool cityWheat = false;

    void Start()
    {
		cityWheat=false;
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag=="Player")
		{
			cityWheat=true;
		}
    }
}
