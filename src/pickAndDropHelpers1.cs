using UnityEngine;

public class pickAndDropHelpers1 : MonoBehaviour
{
    /// <summary>
    /// Set when the Player enters this trigger, the workers delivered (level 7); Start
    /// clears it because static values outlive scenes.
    /// </summary>
    public static bool workers = false;

    void Start()
    {
		workers=false;
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag=="Player")
		{
			workers=true;
		}
    }
}
