/*
 * Menu that shows play and quit and hides loading; clicking play reveals loading and loads level
 * select, and clicking quit exits.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameControl : MonoBehaviour {
	public GUITexture Play;
	public GUITexture Quit;
	public GUITexture Loading;

/// <summary>
/// Play is hit-tested first, so a click where both overlap loads rather than quits.
/// </summary>
void Start (){Play.GetComponent<GUITexture>().enabled = true;Quit.GetComponent<GUITexture>().enabled = true;Loading.GetComponent<GUITexture>().enabled = false;}void Update(){if (Input.GetMouseButtonDown(0)){if (Play.HitTest(Input.mousePosition, Camera.main)){Loading.GetComponent<GUITexture>().enabled = true;			Application.LoadLevel("LevelSelect");}else if (Quit.HitTest(Input.mousePosition, Camera.main)){Application.Quit();}}}}
