/*
 * Keeps five public static flags that say whether a spawn position is clear of this object. A flag
 * is cleared when the object enters the trigger named for that position, and set again when it
 * leaves.
 */
using UnityEngine;

public class SpawnPointLocator : MonoBehaviour {

	public GameObject Vehicle;
	public static bool SpawnCar1 = false;
	public static bool SpawnCar2;
	public static bool SpawnCar3;
	public static bool SpawnCar4;
	public static bool SpawnCar5;

	// Use this for initialization
	void Start () {
		// All five positions start as free.
		SpawnCar1 = true;
		SpawnCar2 = true;
		SpawnCar3 = true;
		SpawnCar4 = true;
		SpawnCar5 = true;
	}
	
	/// <summary>
	/// Positions are matched by exact GameObject name, so a renamed spawn object is never marked.
	/// </summary>
	void OnTriggerEnter (Collider SpawnPoint) 
	{
		if (SpawnPoint.gameObject.name == "SpawnPosition1")
		{
			SpawnCar1 = false;
		}
		
		if (SpawnPoint.gameObject.name == "SpawnPosition2")
		{
			SpawnCar2 = false;
		}
		
		if (SpawnPoint.gameObject.name == "SpawnPosition3")
		{
			SpawnCar3 = false;
		}
		
		if (SpawnPoint.gameObject.name == "SpawnPosition4")
		{
			SpawnCar4 = false;
		}
		
		if (SpawnPoint.gameObject.name == "SpawnPosition5")
		{
			SpawnCar5 = false;
		}
		
	}
	
	/// <summary>
	/// Leaving the trigger marks the position as free again.
	/// </summary>
	void OnTriggerExit (Collider SpawnPoint) 
	{
		if (SpawnPoint.gameObject.name == "SpawnPosition1")
		{
			SpawnCar1 = true;
		}
		
		if (SpawnPoint.gameObject.name == "SpawnPosition2")
		{
			SpawnCar2 = true;
		}
		
		if (SpawnPoint.gameObject.name == "SpawnPosition3")
		{
			SpawnCar3 = true;
		}
		
		if (SpawnPoint.gameObject.name == "SpawnPosition4")
		{
			SpawnCar4 = true;
		}
		
		if (SpawnPoint.gameObject.name == "SpawnPosition5")
		{
			SpawnCar5 = true;
		}
		
	}
}
