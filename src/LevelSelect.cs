/*
 * Drives a three-stage start menu: choose a car, then day or night mode, then normal or reverse
 * level, after which a scene is loaded. Coins and purchases live in PlayerPrefs. Each frame,
 * Update reloads them into static fields, works out what is affordable or owned, swaps buy buttons
 * for select buttons, and shows only the active stage's panel. Clicks set static selection flags
 * and start short countdowns that switch the stage when they expire. The static selection flags,
 * including the KL copies refreshed every frame, keep their values across the scene load.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Cloud.Analytics;
using System.Collections.Generic;

public class LevelSelect : MonoBehaviour {

public GameObject SelectCar;
	
public GameObject Loading;	
	
public GameObject SelectHummerH3;
public GameObject SelectLamborghiniDiablo;
	
public GameObject BuyHummerH3;
public GameObject BuyLamborghiniDiablo;
	
public GUITexture SelectSedan;	
public GUITexture SelectHummer;
public GUITexture SelectLamborghini;
	
public GUITexture BuyHummer;
public GUITexture BuyLamborghini;
public GUITexture FreeCoins;

/// <summary>
/// True while the free-coins video panel is open; car buying and car selection ignore clicks while
/// it is set.
/// </summary>
public static bool FreeCoinsClicked = false;

public GameObject WatchVideo;
public GUITexture Watch;
public GUITexture NoWatch;
public GUITexture NoVideo;

public GameObject GameRating;
public GUITexture GameRate;
public GUITexture DontRate;
/// <summary>
/// Re-read from PlayerPrefs every frame; 1 means the rating prompt was answered, and a missing key
/// reads as 0.
/// </summary>
public static int GameRated;
/// <summary>
/// Latched true once GameRated reads 1; it gates both rating buttons and the prompt.
/// </summary>
public static bool GameRatedBool;
	
public GameObject SelectMode;	
public GUITexture SelectDayMode;
public GUITexture SelectNightMode;
public GUITexture BuyNightMode;
	
/// <summary>
/// Mode-stage flag; together with SelectCarLevel and SelectLevelMode, at most one of them is left
/// true at the end of each Update.
/// </summary>
public static bool SelectModeLevel;	
	
public static bool SelectedDayMode;
public static bool SelectedNightMode;
public static bool CanBuyNightMode;	
public static bool BoughtNightMode;
public static bool CanChooseNightMode;
public static bool StartNightModeCountdown;
	
public static int OwnNightMode;		
	
/// <summary>
/// Not set in Start, so the first countdown starts from the inspector value; each expiry resets it
/// to 0.1 s.
/// </summary>
public float NightModeCountdown;	
	
	
	
public GameObject SelectLevel;	
public GUITexture SelectNormalLevel;
public GUITexture SelectReverseLevel;
public GUITexture BuyReverseLevel;
	
public static bool SelectLevelMode;
	
public static bool SelectedNormalLevel;
public static bool SelectedReverseLevel;
public static bool CanBuyReverseLevel;	
public static bool BoughtReverseLevel;
public static bool CanChooseReverseLevel;
public static bool StartReverseLevelCountdown;
	
public static int OwnReverseLevel;		
	
public float ReverseLevelCountdown;		
	
/// <summary>
/// The raw car choice; each car click sets its own flag and clears the other two.
/// </summary>
public static bool SelectedCar1;
public static bool SelectedCar2;
public static bool SelectedCar3;
	
public static bool SelectCarLevel;
public static bool CanBuyHummer;	
public static bool CanBuyLamborghini;
public static bool BoughtHummer;
public static bool BoughtLamborghini;
public static bool CanChooseHummer;
public static bool CanChooseLamborghini;
public static bool StartHummerCountdown;
public static bool StartLamborghiniCountdown;
/// <summary>
/// Set by a car click; when ModeButtonsCountdown runs out, the mode stage opens.
/// </summary>
public static bool StartModeButtonsCountdown;
public static bool StartLevelButtonsCountdown;
	
	
public static int OwnHummer;	
public static int OwnLamborghini;
/// <summary>
/// TotalCoins is the stored value read each frame, while purchases subtract from CollectedCoins;
/// the new total appears in TotalCoins on the next frame.
/// </summary>
public static int TotalCoins;
public static int CollectedCoins;
public float HummerCountdown;
public float LamborghiniCountdown;	
public float ModeButtonsCountdown;
public float LevelButtonsCountdown;	
	
public Text AllCoins;

/// <summary>
/// Copies of the Variable* flags, reassigned on every Update and in DontDestroyOnLoad.
/// </summary>
public static bool KLSelectedCar1;
public static bool KLSelectedCar2;
public static bool KLSelectedCar3;
public static bool KLSelectedDayMode;
public static bool KLSelectedNightMode;
public static bool KLSelectedNormalLevel;
public static bool KLSelectedReverseLevel;
	
/// <summary>
/// Latched forms of the Selected* flags: each is set whenever its flag is true, and apart from the
/// two level flags only Start clears them.
/// </summary>
public static bool VariableSelectedCar1;
public static bool VariableSelectedCar2;
public static bool VariableSelectedCar3;
public static bool VariableSelectedDayMode;
public static bool VariableSelectedNightMode;
public static bool VariableSelectedNormalLevel;
public static bool VariableSelectedReverseLevel;
	
	
/// <summary>
/// Resets the menu to the car stage with both paid cars shown as buy buttons, and clears every
/// selection. Update swaps in select buttons for owned items on its first frame. timeScale is set
/// to 1 so the deltaTime countdowns advance.
/// </summary>
void Start () {

BuyHummer.enabled = true;
BuyHummerH3.SetActive(true);	
SelectHummer.enabled = false;
SelectHummerH3.SetActive(false);
	
	
BuyLamborghini.enabled = true;
BuyLamborghiniDiablo.SetActive(true);	
SelectLamborghini.enabled = false;
SelectLamborghiniDiablo.SetActive(false);	

AllCoins.enabled = true;
	
SelectCarLevel = true;
SelectModeLevel = false;
SelectLevelMode = false;
	
HummerCountdown = 0.1f;
LamborghiniCountdown = 0.1f;
	
ModeButtonsCountdown = 0.1f;
LevelButtonsCountdown = 0.1f;
Time.timeScale = 1;

GameRate.GetComponent<GUITexture>().enabled = false;
DontRate.GetComponent<GUITexture>().enabled = false;
	
SelectedCar1 = false;
SelectedCar2 = false;
SelectedCar3 = false;

SelectedDayMode = false;
SelectedNightMode = false;
	
SelectedNormalLevel = false;
SelectedReverseLevel = false;
	
VariableSelectedCar1 = false;
VariableSelectedCar2 = false;
VariableSelectedCar3 = false;
	
VariableSelectedDayMode = false;
VariableSelectedNightMode = false;
	
VariableSelectedNormalLevel = false;
VariableSelectedReverseLevel = false;
}
	
void Update () {
	
	
// The analytics event is built and sent on every frame, using values still left from the previous
// frame's PlayerPrefs reads.
string myEventName = "Game Reports";
Dictionary<string, object> myDict = new Dictionary<string, object>();
myDict.Add("Total Coins", CollectedCoins);
myDict.Add("High Score", PlayerPrefs.GetInt("highscore"));	
myDict.Add("Own Hummer", OwnHummer);	
myDict.Add("Own Lamborghini", OwnLamborghini);	
myDict.Add("Own Night Mode", OwnNightMode);	
myDict.Add("Own Reverse Level", OwnReverseLevel);	
myDict.Add("Rated Game", GameRated);	
UnityAnalytics.CustomEvent(myEventName, myDict);
	
	
	
if (SelectedCar1 == true)
{	
VariableSelectedCar1 = true;	
}	
	
	
if (SelectedCar2 == true)
{	
VariableSelectedCar2 = true;	
}	
	
	
if (SelectedCar3 == true)
{	
VariableSelectedCar3 = true;	
}	
	
	
	
if (SelectedDayMode == true)
{	
VariableSelectedDayMode = true;	
}		
	
	
	
if (SelectedNightMode == true)
{	
VariableSelectedNightMode = true;	
}
	
	
	
	
// Normal is checked first and clears the reverse flags, so if both were true, normal wins and the
// reverse block below is skipped.
if (SelectedNormalLevel == true)
{	
VariableSelectedNormalLevel = true;	
	
SelectedReverseLevel = false;
VariableSelectedReverseLevel = false;
KLSelectedReverseLevel = false;
}

	
	
if (SelectedReverseLevel == true)
{	
VariableSelectedReverseLevel = true;	
	
SelectedNormalLevel = false;
VariableSelectedNormalLevel = false;
KLSelectedNormalLevel = false;
	
}	
	
KLSelectedCar1 = VariableSelectedCar1;	
KLSelectedCar2 = VariableSelectedCar2;	
KLSelectedCar3 = VariableSelectedCar3;	
	
KLSelectedDayMode = VariableSelectedDayMode;	
KLSelectedNightMode = VariableSelectedNightMode;		
	
KLSelectedNormalLevel = VariableSelectedNormalLevel;	
KLSelectedReverseLevel = VariableSelectedReverseLevel;


// Debug key D wipes all PlayerPrefs, so coins and every ownership key read back as 0 in this
// frame's reads below.
if (Input.GetKeyDown(KeyCode.D))
{
Debug.Log("KING");		
PlayerPrefs.DeleteAll();
}		


	
	
// Debug key A writes TotalCoins + 100 before the read below, so 250 coins become 350 within the
// same frame.
if (Input.GetKeyDown(KeyCode.A))
{	
	
Debug.Log("MONEY");	

CollectedCoins = (TotalCoins + 100);
	
PlayerPrefs.SetInt("TotalCollectedCoins", CollectedCoins);	
}	
	
	

OwnHummer = PlayerPrefs.GetInt("OwnHummer");
OwnLamborghini = PlayerPrefs.GetInt("OwnLamborghini");
TotalCoins = PlayerPrefs.GetInt("TotalCollectedCoins");
	
GameRated = PlayerPrefs.GetInt("GameRated");
	
// The stored total is written straight back each frame; a purchase's lowered CollectedCoins is
// saved in its click frame and read back on the next.
CollectedCoins = TotalCoins;
	
PlayerPrefs.SetInt("TotalCollectedCoins", CollectedCoins);

OwnNightMode = PlayerPrefs.GetInt("OwnNightMode");
OwnReverseLevel = PlayerPrefs.GetInt("OwnReverseLevel");
	
AllCoins.text = "" + TotalCoins;
	
	
	
if (SelectCarLevel == true)
{
// The paired >= and <= tests cover every integer (399 gives false, 400 gives true). Each flag is
// refreshed only while its stage is active and keeps its last value otherwise.
if (TotalCoins >= 400)
{
CanBuyHummer = true;	
}	
if (TotalCoins <= 399)
{
CanBuyHummer = false;	
}	
}
	
	
if (SelectCarLevel == true)
{
if (TotalCoins >= 1500)
{
CanBuyLamborghini = true;	
}

if (TotalCoins <= 1499)
{
CanBuyLamborghini = false;	
}
}
	
	
	
if (SelectModeLevel == true)
{
if (TotalCoins >= 500)
{
CanBuyNightMode = true;	
}
	
if (TotalCoins <= 499)
{
CanBuyNightMode = false;	
}	
}
	
	
	
	
if (SelectLevelMode == true)
{
if (TotalCoins >= 500)
{
CanBuyReverseLevel = true;	
}
	
if (TotalCoins <= 499)
{
CanBuyReverseLevel = false;	
}	
}
	
	

	
// Ownership swaps the buy button for the select button; no branch swaps a car back, so a car stays
// selectable for the rest of this scene.
if (OwnHummer == 1)
{
BuyHummer.enabled = false;
BuyHummerH3.SetActive(false);
SelectHummerH3.SetActive(true);	
SelectHummer.enabled = true;
CanChooseHummer = true;
BoughtHummer = true;
}
	
	
	
if (OwnLamborghini == 1)
{
BuyLamborghini.enabled = false;
BuyLamborghiniDiablo.SetActive(false);
SelectLamborghiniDiablo.SetActive(true);		
SelectLamborghini.enabled = true;
CanChooseLamborghini = true;
BoughtLamborghini = true;
}
	
	
	
	
if (OwnNightMode == 1)
{
BuyNightMode.enabled = false;
SelectNightMode.enabled = true;
CanChooseNightMode = true;
BoughtNightMode = true;
}	
	
	
	
	
if (OwnReverseLevel == 1)
{
BuyReverseLevel.enabled = false;
SelectReverseLevel.enabled = true;
CanChooseReverseLevel = true;
BoughtReverseLevel = true;
}
	
else
{
// Unlike the other items, reverse level switches back to its buy button when ownership reads 0,
// for example after the D key.
if (OwnReverseLevel == 0)
{	
BuyReverseLevel.enabled = true;
SelectReverseLevel.enabled = false;
CanChooseReverseLevel = false;
BoughtReverseLevel = false;	
}	
}

	
	
// A countdown runs only while its Start flag is set and begins from 0.1 s. On expiry it allows
// choosing, resets to 0.1, and stops.
if (StartHummerCountdown == true)
{
HummerCountdown -= Time.deltaTime;	
}
	
if (HummerCountdown <= 0)
{
CanChooseHummer = true;	
HummerCountdown = 0.1f;	
StartHummerCountdown = false;		
}
	
	
if (StartLamborghiniCountdown == true)
{
LamborghiniCountdown -= Time.deltaTime;	
}
	
if (LamborghiniCountdown <= 0)
{
CanChooseLamborghini = true;	
LamborghiniCountdown = 0.1f;	
StartLamborghiniCountdown = false;		
}
	
	
	
	
if (StartNightModeCountdown == true)
{
NightModeCountdown -= Time.deltaTime;	
}
	
if (NightModeCountdown <= 0)
{
CanChooseNightMode = true;	
NightModeCountdown = 0.1f;	
StartNightModeCountdown = false;		
}	
	
	
	
	
if (StartReverseLevelCountdown == true)
{
ReverseLevelCountdown -= Time.deltaTime;	
}
	
if (ReverseLevelCountdown <= 0)
{
CanChooseReverseLevel = true;	
ReverseLevelCountdown = 0.1f;	
StartReverseLevelCountdown = false;		
}		
	
	
	
	
	
// During a stage countdown none of the three stage flags is true, so no stage's buttons react and
// the last shown panel stays up until the switch.
if (StartModeButtonsCountdown == true)
{
ModeButtonsCountdown -= Time.deltaTime;		
}	
	
if (ModeButtonsCountdown <= 0)
{
SelectModeLevel = true;	
SelectCarLevel = false;
SelectLevelMode = false;	
ModeButtonsCountdown = 0.1f;	
StartModeButtonsCountdown = false;			
}
	
	
	
	
if (StartLevelButtonsCountdown == true)
{
LevelButtonsCountdown -= Time.deltaTime;		
}	
	
if (LevelButtonsCountdown <= 0)
{
SelectLevelMode = true;	
SelectCarLevel = false;	
SelectModeLevel = false;	
LevelButtonsCountdown = 0.1f;	
StartLevelButtonsCountdown = false;			
}	
	
	
	

// Shows only the active stage's panel; with no stage flag set, none of these blocks run.
if (SelectCarLevel == true)
{
SelectCar.SetActive(true);
SelectMode.SetActive(false);	
SelectLevel.SetActive(false);	
}
	
if (SelectModeLevel == true)
{
SelectMode.SetActive(true);
SelectCar.SetActive(false);	
SelectLevel.SetActive(false);	
}	
	
	
	
	
	
	
if (SelectLevelMode == true)
{
SelectLevel.SetActive(true);
SelectCar.SetActive(false);	
SelectMode.SetActive(false);	
}

	
	

if(Input.GetMouseButtonDown(0))		
{	
	
if (SelectCarLevel == true)	
{

	
// A purchase needs enough coins, the item not yet owned, and the video panel closed. It subtracts
// and saves 400 coins and saves ownership; choosing is then allowed by the countdown or by the
// next frame's ownership read.
if (BuyHummer.HitTest(Input.mousePosition, Camera.main))
{
	if (CanBuyHummer == true)
	{
		if (BoughtHummer == false)
		{
			if (FreeCoinsClicked == false)
{
CollectedCoins -= 400;

PlayerPrefs.SetInt("TotalCollectedCoins", CollectedCoins);
	
BoughtHummer = true;
	
PlayerPrefs.SetInt("OwnHummer", 1);

StartHummerCountdown = true;
}
}
}
}
		

			
if (BuyLamborghini.HitTest(Input.mousePosition, Camera.main))
{
	if (CanBuyLamborghini == true)
	{
		if (BoughtLamborghini == false)
		{
			if (FreeCoinsClicked == false)
{
CollectedCoins -= 1500;

PlayerPrefs.SetInt("TotalCollectedCoins", CollectedCoins);

BoughtLamborghini = true;

PlayerPrefs.SetInt("OwnLamborghini", 1);

StartLamborghiniCountdown = true;
}
}
}
}
	
	
	
	
	
	
// The sedan needs no purchase. Choosing any car clears the other two car flags and starts the
// switch to the mode stage.
if (SelectSedan.HitTest(Input.mousePosition, Camera.main))
{		
if (FreeCoinsClicked == false)
{
SelectCarLevel = false;
StartModeButtonsCountdown = true;
SelectedCar1 = true;
SelectedCar2 = false;
SelectedCar3 = false;
}
}
	
	
	
if (SelectHummer.HitTest(Input.mousePosition, Camera.main))
{	
	if (BoughtHummer == true)
	{
		if (CanChooseHummer == true)
		{
			if (FreeCoinsClicked == false)
{
SelectCarLevel = false;
StartModeButtonsCountdown = true;	
SelectedCar2 = true;
SelectedCar1 = false;
SelectedCar3 = false;
}
}
}
}
	
	
	
	
	
	
	
if (SelectLamborghini.HitTest(Input.mousePosition, Camera.main))
{	
	if (BoughtLamborghini == true)
	{
		if (CanChooseLamborghini == true)
		{
			if (FreeCoinsClicked == false)
{
SelectCarLevel = false;
StartModeButtonsCountdown = true;	
SelectedCar3 = true;
SelectedCar1 = false;
SelectedCar2 = false;	
}
}
}
}
	
	
// Opens the video panel; until NoWatch closes it, the car buttons ignore clicks.
if (FreeCoins.HitTest(Input.mousePosition, Camera.main))
{
FreeCoinsClicked = true;
WatchVideo.SetActive(true);
}

}

		

if (SelectModeLevel == true)	
{
	
// Day mode needs no purchase; either mode choice starts the countdown to the level stage.
if (SelectDayMode.HitTest(Input.mousePosition, Camera.main))
{	
		SelectedDayMode = true;	
		SelectedNightMode = false;
		StartLevelButtonsCountdown = true;
		

}
	
	
	
if (SelectNightMode.HitTest(Input.mousePosition, Camera.main))
{	
	if (CanChooseNightMode == true)
	{	
		if (BoughtNightMode == true)
		{
		SelectedNightMode = true;
		SelectedDayMode = false;	
		StartLevelButtonsCountdown = true;
		}
	}
}
	
	
	
// Buying night mode costs 500 and, unlike the car purchases, does not check FreeCoinsClicked; it
// swaps the two buttons at once.
if (BuyNightMode.HitTest(Input.mousePosition, Camera.main))
{	
	if (CanBuyNightMode == true)
	{	
		if (BoughtNightMode == false)
		{
CollectedCoins -= 500;
PlayerPrefs.SetInt("TotalCollectedCoins", CollectedCoins);		
BoughtNightMode = true;
PlayerPrefs.SetInt("OwnNightMode", 1);
StartNightModeCountdown = true;
SelectNightMode.enabled = true;
BuyNightMode.enabled = false;
	}
}
}
	
	
	

		
}	
	
	
	
	
	
	
	

if (SelectLevelMode == true)	
{	
// Choosing a level records it and, in the same click, loads a scene if a mode was picked earlier;
// statements after the load request still run this frame.
if (SelectNormalLevel.HitTest(Input.mousePosition, Camera.main))
{	
	
SelectedNormalLevel = true;
KLSelectedNormalLevel = true;
VariableSelectedNormalLevel = true;
	
SelectedReverseLevel = false;
KLSelectedReverseLevel = false;
VariableSelectedReverseLevel = false;
	
	
	
if (SelectedDayMode && SelectedNormalLevel == true)
{	
Application.LoadLevel("Level 1");
Loading.SetActive(true);
AllCoins.enabled = false;
SelectedNormalLevel = true;
KLSelectedNormalLevel = true;
VariableSelectedNormalLevel = true;
	
SelectedReverseLevel = false;
KLSelectedReverseLevel = false;
VariableSelectedReverseLevel = false;		
}
	
	
	
// Night also requires the mode to be owned and choosable.
if (SelectedNightMode && SelectedNormalLevel == true)
{
	if (BoughtNightMode == true)
	{
		if (CanChooseNightMode == true)
		{
		Application.LoadLevel("Level 1 Night");	
Loading.SetActive(true);
AllCoins.enabled = false;	
	
SelectedNormalLevel = true;
KLSelectedNormalLevel = true;
VariableSelectedNormalLevel = true;
	
SelectedReverseLevel = false;
KLSelectedReverseLevel = false;
VariableSelectedReverseLevel = false;
		
		}	
	}
}	
}
	
	
	
// Reverse can be chosen only when owned. Its day and night branches load the same scenes as
// normal, so the level choice is carried only by the static flags.
if (SelectReverseLevel.HitTest(Input.mousePosition, Camera.main))
{	
	if (CanChooseReverseLevel == true)
	{
		if (BoughtReverseLevel == true)
		{	
SelectedReverseLevel = true;		
KLSelectedReverseLevel = true;
VariableSelectedReverseLevel = true;
	
SelectedNormalLevel = false;
KLSelectedNormalLevel = false;	
VariableSelectedNormalLevel = false;		
	
	
	
	
if (SelectedDayMode && SelectedReverseLevel == true)
{
	if (BoughtReverseLevel == true)
	{
		if (CanChooseReverseLevel == true)
		{
		Application.LoadLevel("Level 1");		
Loading.SetActive(true);
AllCoins.enabled = false;	
	
SelectedReverseLevel = true;
KLSelectedReverseLevel = true;
VariableSelectedReverseLevel = true;
	
SelectedNormalLevel = false;
KLSelectedNormalLevel = false;
VariableSelectedNormalLevel = false;			
		}	
	}
}	
	
	
	
if (SelectedNightMode && SelectedReverseLevel == true)
{	
	if (BoughtNightMode == true)
	{
		if (BoughtReverseLevel == true)
		{
		if (CanChooseNightMode == true)
		{		
			if (CanChooseReverseLevel == true)
			{
		Application.LoadLevel("Level 1 Night");		
		Loading.SetActive(true);
		AllCoins.enabled = false;			
		
		SelectedReverseLevel = true;
		KLSelectedReverseLevel = true;
		VariableSelectedReverseLevel = true;
		
		SelectedNormalLevel = false;
		KLSelectedNormalLevel = false;
		VariableSelectedNormalLevel = false;
			}	
		}	
	}
}	
}	
}
}	
}	
}	
	
	
	
	
	
	
	
	
	
	if (SelectLevelMode == true)	
{		
	
// Coins are checked twice, through CanBuyReverseLevel and directly against TotalCoins; buying with
// exactly 500 coins leaves 0.
if (BuyReverseLevel.HitTest(Input.mousePosition, Camera.main) == true)
{		
	if (BoughtReverseLevel == false)
	{	
		if (CanBuyReverseLevel == true)
	{ 
		if (TotalCoins >= 500)
		{
CollectedCoins -= 500;
PlayerPrefs.SetInt("TotalCollectedCoins", CollectedCoins);		
BoughtReverseLevel = true;
PlayerPrefs.SetInt("OwnReverseLevel", 1);
StartReverseLevelCountdown = true;
SelectReverseLevel.enabled = true;
BuyReverseLevel.enabled = false;
		}
}
}
}
}
	
	
	
	
	
	
	
	
	
	
			


if (FreeCoinsClicked == true)
{	
	
	
// Only logs a message; no coins are granted here.
if (Watch.HitTest(Input.mousePosition, Camera.main))
{	
Debug.Log("Video Ad Shown");
}	


// Closing the panel clears FreeCoinsClicked, so the car buttons respond again.
if (NoWatch.HitTest(Input.mousePosition, Camera.main))
{
WatchVideo.SetActive(false);	
FreeCoinsClicked = false;	
}	
}	
	
	
	
	
	
	
	
	
	
	
	
// Both rating buttons store GameRated as 1 and hide the prompt; only this one opens the store
// page.
if (TotalCoins >= 500)
{
if (GameRatedBool == false)
{	
if (GameRate.HitTest(Input.mousePosition, Camera.main))
{	
if (GameRatedBool == false)
{
Application.OpenURL("market://details?id=com.example.cargame");
GameRating.SetActive(false);
PlayerPrefs.SetInt("GameRated", 1);	
GameRate.GetComponent<GUITexture>().enabled = false;
DontRate.GetComponent<GUITexture>().enabled = false;
}
}
}
}
	
	
	
	
	
	
	
if (TotalCoins >= 500)
{
if (GameRatedBool == false)
{	
if (DontRate.HitTest(Input.mousePosition, Camera.main))
{	
if (GameRatedBool == false)
{
GameRating.SetActive(false);
GameRate.GetComponent<GUITexture>().enabled = false;
DontRate.GetComponent<GUITexture>().enabled = false;	
PlayerPrefs.SetInt("GameRated", 1);		
}
}	
}
}
	
}
	
	
	


// The prompt is shown each frame while coins are at least 500 and it is unanswered. In the
// answering frame GameRated still holds its old value, so the prompt reappears until the next
// frame's read of 1 hides it below.
if (TotalCoins >= 500)
{
if (GameRatedBool == false)
{
GameRating.SetActive(true);	
GameRate.GetComponent<GUITexture>().enabled = true;
DontRate.GetComponent<GUITexture>().enabled = true;	
}
}
	
	
	

if (GameRated == 1)
{
GameRatedBool = true;	
	
GameRating.SetActive(false);
GameRate.GetComponent<GUITexture>().enabled = false;
DontRate.GetComponent<GUITexture>().enabled = false;
}	
	
	
	
	
	
	
	
	
// Priority when several stage flags are true: car beats mode and mode beats level, so mode and
// level both true leaves only mode.
if (SelectCarLevel == true)
{
SelectModeLevel = false;
SelectLevelMode = false;
}
	
if (SelectModeLevel == true)
{
SelectCarLevel = false;
SelectLevelMode = false;
}
	
if (SelectLevelMode == true)
{
SelectCarLevel = false;
SelectModeLevel = false;	
}

	
	

		
}

	
	
/// <summary>
/// Repeats Update's copy of the Variable* flags into the KL* flags; its body only assigns these
/// fields.
/// </summary>
void DontDestroyOnLoad () 
{
	
	
	
KLSelectedCar1 = VariableSelectedCar1;	
KLSelectedCar2 = VariableSelectedCar2;	
KLSelectedCar3 = VariableSelectedCar3;	
	
KLSelectedDayMode = VariableSelectedDayMode;	
KLSelectedNightMode = VariableSelectedNightMode;		
	
KLSelectedNormalLevel = VariableSelectedNormalLevel;	
KLSelectedReverseLevel = VariableSelectedReverseLevel;
}
	
}
