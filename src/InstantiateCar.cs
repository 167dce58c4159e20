/*
 * Spawns at most one car per timed cycle at one of five fixed points, and adds to a shared static
 * score for each spawn. A countdown opens a short window at the end of each cycle. Within that
 * window, every frame rolls a random point and spawns a car there if the point is enabled and has
 * not spawned this cycle. Per-point enable flags are copied from SpawnPointLocator's static flags
 * inside the same window. When the countdown passes zero, it restarts at one second and all
 * per-cycle flags are cleared.
 */
using UnityEngine;

public class InstantiateCar : MonoBehaviour {
	
public GameObject VehicleCar;
public GameObject CarSpawn;
	
public GameObject CarPrefab;
public GameObject CarPrefab1;
public GameObject CarPrefab2;
public GameObject CarPrefab3;
public GameObject CarPrefab4;
	
public Transform SpawnPosition1;
public Transform SpawnPosition2;
public Transform SpawnPosition3;
public Transform SpawnPosition4;
public Transform SpawnPosition5;
	
/// <summary>
/// Points added per spawn in a normal night game; a normal day game adds one instead.
/// </summary>
public int NightPoints;
	
	
/// <summary>
/// Set by the first spawn of a cycle and blocks any further spawn until the reset at zero clears
/// it.
/// </summary>
public bool SpawnCar;
	
public bool SpawnedCar1;
public bool SpawnedCar2;
public bool SpawnedCar3;
public bool SpawnedCar4;
public bool SpawnedCar5;
			
/// <summary>
/// Seconds left in the cycle: the first cycle lasts 3 s, and each later cycle lasts 1 s.
/// </summary>
public float SomeTime = 3;	
	

public bool SpawnCar1 = true;
public bool SpawnCar2 = true;
public bool SpawnCar3 = true;
public bool SpawnCar4 = true;
public bool SpawnCar5 = true;
	
public static int Score = 0;
void Start() {
Score = 0;	
}

void Update() {
	
		



// A fixed Y heading for each point, reapplied every frame to both the points and the prefabs so a
// spawned car faces its point's way.
Quaternion A = Quaternion.Euler(0, 180, 0);
Quaternion B = Quaternion.Euler(0, 100, 0);
Quaternion C = Quaternion.Euler(0, 50, 0);
Quaternion D = Quaternion.Euler(0, 250, 0);
Quaternion E = Quaternion.Euler(0, 230, 0);
	
SpawnPosition1.transform.rotation = A;
SpawnPosition2.transform.rotation = B;	
SpawnPosition3.transform.rotation = C;	
SpawnPosition4.transform.rotation = D;	
SpawnPosition5.transform.rotation = E;		

CarPrefab.transform.rotation = A;
CarPrefab1.transform.rotation = B;
CarPrefab2.transform.rotation = C;
CarPrefab3.transform.rotation = D;
CarPrefab4.transform.rotation = E;
	
SomeTime -= Time.deltaTime;

// Spawning is tried only in the last 0.1 s of a cycle, until one car appears, with a fresh roll
// each frame of that span.
if (SomeTime <= 0.1f)
if (SpawnCar == false)
{


// The integer Range excludes its upper bound, so the roll is 0 to 6; a 0 or a 6 matches no branch
// and leaves that frame without a spawn.
int randomNumber = Random.Range(0,7);	

if (randomNumber == 1)
	if (SpawnedCar1 == false)
		if (SpawnCar1)
{
	Instantiate (CarPrefab, SpawnPosition1.position, A);
	SpawnCar = true;
	SpawnedCar1 = true;
	// The day and night tests are separate ifs, so if both mode flags were true a spawn would add
	// 1 + NightPoints.
	if (GUIControls.NormalGameBool && GUIControls.DayModeBool)
	{
	Score ++;	
	}
	if (GUIControls.NormalGameBool && GUIControls.NightModeBool)
	{
	Score += NightPoints;	
	}		
}
	

	
if (randomNumber == 2)
	if (SpawnedCar2 == false)
		if (SpawnCar2 == true)
{
	Instantiate (CarPrefab1, SpawnPosition2.position, B);
	SpawnCar = true;
	SpawnedCar2 = true;
	if (GUIControls.NormalGameBool && GUIControls.DayModeBool)
	{
	Score ++;	
	}
	if (GUIControls.NormalGameBool && GUIControls.NightModeBool)
	{
	Score += NightPoints;	
	}		
}
	

	
if (randomNumber == 3)
	if (SpawnedCar3 == false)
		if (SpawnCar3 == true)
{
	Instantiate (CarPrefab2, SpawnPosition3.position, C);
	SpawnCar = true;
	SpawnedCar3 = true;
	if (GUIControls.NormalGameBool && GUIControls.DayModeBool)
	{
	Score ++;	
	}
	if (GUIControls.NormalGameBool && GUIControls.NightModeBool)
	{
	Score += NightPoints;	
	}		
}
	

	
if (randomNumber == 4)
	if (SpawnedCar4 == false)
		if (SpawnCar4 == true)
{
	Instantiate (CarPrefab3, SpawnPosition4.position, D);
	SpawnCar = true;
	SpawnedCar4 = true;
	if (GUIControls.NormalGameBool && GUIControls.DayModeBool)
	{
	Score ++;	
	}
	if (GUIControls.NormalGameBool && GUIControls.NightModeBool)
	{
	Score += NightPoints;	
	}		
}
	

	
if (randomNumber == 5)
	if (SpawnedCar5 == false)
		if (SpawnCar5 == true)
{
	Instantiate (CarPrefab4, SpawnPosition5.position, E);
	SpawnCar = true;
	SpawnedCar5 = true;
	if (GUIControls.NormalGameBool && GUIControls.DayModeBool)
	{
	Score ++;	
	}
	if (GUIControls.NormalGameBool && GUIControls.NightModeBool)
	{
	Score += NightPoints;	
	}		
}
	
	
	

// Runs after this frame's spawn checks and only inside the open window, so a locator change is
// seen from the next window frame on.
if (SpawnPointLocator.SpawnCar1 == false)
{	
SpawnCar1 = false;	
}

else if (SpawnPointLocator.SpawnCar1 == true)
{		
SpawnCar1 = true;		
}
	
	
if (SpawnPointLocator.SpawnCar2 == false)
{	
SpawnCar2 = false;	
}

else if (SpawnPointLocator.SpawnCar2 == true)
{		
SpawnCar2 = true;		
}
	
	
	
if (SpawnPointLocator.SpawnCar3 == false)
{	
SpawnCar3 = false;	
}

else if (SpawnPointLocator.SpawnCar3 == true)
{		
SpawnCar3 = true;		
}
	
	
	
if (SpawnPointLocator.SpawnCar4 == false)
{	
SpawnCar4 = false;	
}

else if (SpawnPointLocator.SpawnCar4 == true)
{		
SpawnCar4 = true;		
}
	
	
if (SpawnPointLocator.SpawnCar5 == false)
{	
SpawnCar5 = false;	
}

else if (SpawnPointLocator.SpawnCar5 == true)
{		
SpawnCar5 = true;		
}
		
	
	
	
}

// Example: starting at 3, the window opens after about 2.9 s; at 0 or below the countdown becomes
// 1, so each later window opens about 0.9 s into its cycle.
if (SomeTime <= 0)
{
SomeTime = 1f;
SpawnCar = false;
SpawnedCar1 = false;
SpawnedCar2 = false;
SpawnedCar3 = false;
SpawnedCar4 = false;
SpawnedCar5 = false;
}
	
	
} // Ends Void Update

} // Ends Class
