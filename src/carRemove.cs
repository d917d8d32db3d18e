using UnityEngine;

public class carRemove : MonoBehaviour
{
    /// <summary>
    /// Set once the towed car stands in all four corners of the bay, park1 to park4; Start clears
    /// it because static values outlive scenes.
    /// </summary>
    public static bool damgcarpark = false;

    void Start()
    {
		damgcarpark=false;
    }

    void Update()
    {
        if (park1.park && park2.park && park3.park && park4.park)
		{
			damgcarpark=true;
		}
    }
}
