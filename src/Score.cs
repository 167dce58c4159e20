using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the shared score every frame; CopCars must carry a Text component.
/// </summary>
public class Score : MonoBehaviour {
	public GameObject CopCars;

	// Update is called once per frame
    void Update()
    {
        CopCars.GetComponent<Text>().text = "Score: " + InstantiateCar.Score;
    }

}
