/*
 * Moves this transform after each frame's movement, in one of two ways. It can ease toward a point
 * above the target and behind or in front of it. Or it can copy the target's position and rotation
 * exactly.
 */
using UnityEngine;

public class SmoothCamera : MonoBehaviour {

    public Transform target;
    public bool stickToTarget;
    public float distance = 3.0f;
    public float height = 3.0f;
    public float damping = 5.0f;
    public bool smoothRotation = true;
    public bool followBehind = true;
    public float rotationDamping = 10.0f;

    
    // Update is called once per frame
    void LateUpdate()
    {
    if(stickToTarget == false){	
        Vector3 wantedPosition;
        if (followBehind)
		wantedPosition = target.TransformPoint(0, height, -distance);
        else
            wantedPosition = target.TransformPoint(0, height, distance);

        // Moves a fixed share of the remaining distance each frame. With damping 5 and a 0.02 s
        // frame, that share is 10%.
        transform.position = Vector3.Lerp(transform.position, wantedPosition, Time.deltaTime * damping);

        if (smoothRotation)
        {
            Quaternion wantedRotation = Quaternion.LookRotation(target.position - transform.position, target.up);
            transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation, Time.deltaTime * rotationDamping);
        }
        else transform.LookAt(target, target.up);
    }
	// This check comes after the easing branch, so it overrides it for the frame.
	if(stickToTarget == true){
		transform.position = target.transform.position;
		transform.rotation = target.transform.rotation;
	}
    }

}
