// Stand-in for the vehicle-physics package that drives the cars (not rebuilt): it holds the settings the game writes.
using UnityEngine;

public class CarControllerV2 : MonoBehaviour
{
	public static bool FinishHanbrake;
	public bool canControl;
	public float brake;
	public bool mobileController = true;
	public bool steeringWheelControl;
	public bool useAccelerometerForSteer;
}

// Stand-in for the car package's wheel state: with no wheel physics here the cars stand on the road.
public class CarController : MonoBehaviour
{
	public static bool anyOnGround = true;
}
