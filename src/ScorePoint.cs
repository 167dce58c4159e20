/*
 * Detects the finish checkpoint and the fall limit, and reports the outcome through static flags
 * shared with ScoreSystem and CarControllerV2.
 */
using UnityEngine;

public class ScorePoint : MonoBehaviour {
		
	public static bool playerWon = false;
	public static bool gameOver;

    void Start()
    {
		playerWon = false;
        CarControllerV2.FinishHanbrake = false;
    }
	
	void OnTriggerEnter(Collider Checkpoint){
		
		// Destroying the checkpoint makes the win count once, and it only counts if the game is
		// not already over.
		if (Checkpoint.transform.tag == "FinishCheckpoint" && ScoreSystem.GameOver != true){
			Destroy(Checkpoint.gameObject);
			playerWon = true;
			ScoreSystem.showgomenu = true;
            CarControllerV2.FinishHanbrake = true;
		}
		
		// Falling after a win does not end the game.
		if(Checkpoint.transform.tag == "FallLimit" && playerWon != true){
			ScoreSystem.GameOver = true;
		}
	}
		
}
