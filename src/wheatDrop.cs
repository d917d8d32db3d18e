using UnityEngine;

public class wheatDrop : MonoBehaviour
{
    /// <summary>
    /// Set when the Player enters this trigger, the wheat stored (level 9); Start
    /// clears it because static values outlive scenes.
    /// </summary>
    public static bool wheatDropped = false;

    void Start()
    {
		wheatDropped=false;
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag=="Player")
		{
			wheatDropped=true;
		}
    }
}
