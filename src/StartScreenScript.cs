/*
 * On a left click, checks which GUI texture is under the pointer. The play button loads the
 * LevelSelect scene and shows the loading screen. The other button opens a web page.
 */
using UnityEngine;

public class StartScreenScript : MonoBehaviour {

	public GUITexture PlayButton;
	public GUITexture MoreCars;
	public GameObject LoadingScreen;
	
	// Use this for initialization
	void Start () {
		LoadingScreen.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			if (PlayButton.HitTest(Input.mousePosition, Camera.main)){	
				Application.LoadLevel("LevelSelect");
				LoadingScreen.SetActive(true);
			}
			if (MoreCars.HitTest(Input.mousePosition, Camera.main)){	
				Application.OpenURL("https://play.google.com/store/apps/developer?id=TelreRa");
			}
		}
	}
}
