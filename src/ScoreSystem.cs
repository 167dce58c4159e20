/*
 * Runs the game state for both modes. Collisions with cop cars either end a normal game or add
 * points in reverse mode. A countdown ends the reverse game when time runs out. Each frame the
 * high score and coin totals are saved to PlayerPrefs and the game-over panel text is filled in.
 * Static flags such as GameOver and showgomenu are shared with ScorePoint and decide which GUI
 * objects are shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreSystem : MonoBehaviour {

	public GameObject Vehicle;
	public static bool GameOver;
	public static bool showgomenu;
	public Text HighScore;
	public Text Reward;
	public Text TotalCoins;
	/// <summary>
	/// The countdown in seconds. It starts at 50 and goes back to 50 in Start and after it runs
	/// out.
	/// </summary>
	public static float ReverseCountdownTimer = 50;
	public static int NewHighScore;
	public static int CollectedCoins;
	public static int AllCoins;
	public GameObject ControlsGUI;
	public GameObject PauseGUI;
    public GameObject SpeedOMeter;
	public Text TimeLeft;
	public GameObject TimeLeftText;
	public bool CrashedOnce;
	public bool CanCrash;
	// Use this for initialization
	void Start () {
		GameOver = false;
		showgomenu = false;
		AudioListener.pause = false;
		CrashedOnce = false;
		CanCrash = true;
		ReverseCountdownTimer = 50;
	}

        // Update is called once per frame
	
	void Update () {
		
		AllCoins = PlayerPrefs.GetInt("TotalCollectedCoins");
		
		if(GameOver != true){
			ReverseCountdownTimer -= Time.deltaTime;
        }
        
		// On game over the timer reads 0, so a finished reverse game shows "Time: 0".
		if(GameOver == true){
			ReverseCountdownTimer = 0;
        }
		
		if(GUIControls.ReverseGameBool == true){
			TimeLeftText.SetActive(true);
			TimeLeft.text = "Time: " + ReverseCountdownTimer.ToString("F0");
			// The timer is reset straight after setting GameOver, but the next frame sets it back
			// to 0 while GameOver stays true.
			if (ReverseCountdownTimer <= 0){
				GameOver = true;
				ReverseCountdownTimer = 50;
			}
		}
		
		if(GUIControls.NormalGameBool == true){
			TimeLeftText.SetActive(false);
		}
		
        if (GameOver == true)
        {
			HighScore.text = "High Score: \n       " + PlayerPrefs.GetInt("highscore");
			Reward.text = "Reward: \n       " + InstantiateCar.Score;
			TotalCoins.text = "Total Coins: \n       " + AllCoins;
		}
		
		// The high score is checked every frame, not only at the end, so a new best is saved as
		// soon as the score passes it.
		int savedhighscore = PlayerPrefs.GetInt("highscore", 0);
        if (InstantiateCar.Score > savedhighscore)
        {
            PlayerPrefs.SetInt("highscore", InstantiateCar.Score);
        }
		
        // CrashedOnce is set by the crash and cleared here, so the reward is added only once. For
        // example, 20 saved coins and a score of 7 store 27.
        if (CrashedOnce == true)
        {
			CollectedCoins = PlayerPrefs.GetInt("TotalCollectedCoins") + InstantiateCar.Score;
            PlayerPrefs.SetInt("TotalCollectedCoins", CollectedCoins);
            CrashedOnce = false;
        }
    }

        void OnCollisionEnter(Collision CopCar)
        {
			if(GUIControls.NormalGameBool == true){
				// CanCrash stops later collisions from setting the crash flags again.
				if (CopCar.gameObject.tag == "Cop Car" && CanCrash == true)
				{
					GameOver = true;
					showgomenu = true;
					CrashedOnce = true;
					CanCrash = false;
				}
			}

			if(GUIControls.ReverseGameBool == true){
				if(CopCar.gameObject.tag == "Cop Car" && GUIControls.DayModeBool == true){
					InstantiateCar.Score += 2;
					// The car is retagged so it no longer matches "Cop Car" and cannot score
					// twice.
					CopCar.gameObject.tag = "Cop Car Hit";
				}
	
				if(CopCar.gameObject.tag == "Cop Car" && GUIControls.NightModeBool == true){
					InstantiateCar.Score += 3;
					CopCar.gameObject.tag = "Cop Car Hit";
				}
			}
        }

    void FixedUpdate () {
		if(showgomenu == false){
			ControlsGUI.SetActive(true);
			PauseGUI.SetActive(true);
            SpeedOMeter.SetActive(true);
            Time.timeScale = 1;
		}
		
		if(showgomenu == true){
			ControlsGUI.SetActive(false);
			PauseGUI.SetActive(false);
            SpeedOMeter.SetActive(false);
        }
	}
}
