// Stand-in for the Realistic Car Controller vehicle asset: the camera, the settings and the
// vehicle controller, with the members the scripts use. It drives nothing.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
    public float height;
    public float distance;
}

public class RCC_Settings
{
    public static RCC_Settings instance = new RCC_Settings();
    public bool useSteeringWheelForSteering;
    public bool useAccelerometerForSteering;
}

public class RCC_CarControllerV3 : MonoBehaviour
{
    /// <summary>The vehicle that woke last: the level's active one.</summary>
    public static RCC_CarControllerV3 Instance;

    void Awake()
    {
        Instance = this;
    }

    public void Get_VehicleControl()
    {
        var settings = RCC_Settings.instance;
        print(name + " takes control: " + (settings.useSteeringWheelForSteering ? "steering wheel" : settings.useAccelerometerForSteering ? "tilt" : "buttons"));
    }
}
