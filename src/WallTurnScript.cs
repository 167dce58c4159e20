/*
 * Turns the vehicle to a fixed heading when it hits one of four walls, chosen by name. While the
 * vehicle's yaw reads 0, it is set back to exactly 0 with pitch and roll kept.
 */
using UnityEngine;

public class WallTurnScript : MonoBehaviour {

	public GameObject VehicleX;

    public float currentrotation;


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	    
        if(VehicleX.transform.eulerAngles.y <= 0 || VehicleX.transform.eulerAngles.y >= 360){
            VehicleX.transform.rotation = Quaternion.Euler(VehicleX.transform.eulerAngles.x, 0, VehicleX.transform.eulerAngles.z);
            currentrotation = VehicleX.transform.eulerAngles.y - 180;
        }
}

	/// <summary>
	/// Each wall sets yaw only. Pitch and roll are set to 0, which levels the vehicle.
	/// </summary>
	void OnCollisionEnter(Collision Wall){
		if (Wall.gameObject.name == "Wall1"){
			VehicleX.transform.rotation = Quaternion.Euler(0, 150, 0);
		}
		
		if (Wall.gameObject.name == "Wall2"){
			VehicleX.transform.rotation = Quaternion.Euler(0,230,0);
		}
		
		if (Wall.gameObject.name == "Wall3"){
			VehicleX.transform.rotation = Quaternion.Euler(0, 330, 0);
		}
		
		if (Wall.gameObject.name == "Wall4"){
			VehicleX.transform.rotation = Quaternion.Euler(0, 40, 0);
		}
	}
}
