/*
 * Spins four wheels about their local X axis each frame, in the opposite direction when
 * InvertRotation negates the speed at start.
 */
using UnityEngine;

public class RotateWheels : MonoBehaviour {

public Transform Wheel1;
public Transform Wheel2;
public Transform Wheel3;
public Transform Wheel4;

public bool InvertRotation;	
public int RotationSpeed = 5;
	
void Start () {	
if (InvertRotation == true)
{
RotationSpeed = -RotationSpeed;		
}	
	
}
	
void Update () {
// Degrees per frame scaled by timeScale, not by deltaTime; a timeScale of 0 stops the wheels.
Wheel1.transform.Rotate(Vector2.right * Time.timeScale * RotationSpeed);
Wheel2.transform.Rotate(Vector2.right * Time.timeScale * RotationSpeed);
Wheel3.transform.Rotate(Vector2.right * Time.timeScale * RotationSpeed);
Wheel4.transform.Rotate(Vector2.right * Time.timeScale * RotationSpeed);	
}
	
}
