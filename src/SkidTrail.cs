using UnityEngine;
using System.Collections;

public class SkidTrail : MonoBehaviour {

    [SerializeField]
    private float persistTime;   // The length of time the skid will stay on screen
    [SerializeField]
    private float fadeDuration;  // The code will gradually fade the trail out to nothing, this is the length of that fade, should be less than persist time
	
	private float startAlpha;

    /// <summary>
    /// Polls once a second until the trail is detached from its parent, then runs once and destroys
    /// itself.
    /// </summary>
    private IEnumerator Start()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            if (transform.parent == null)
            {
                Color startCol = renderer.material.color;

                // Don't fade if the tyre markers are no longer touching the ground
                if (CarController.anyOnGround)
                {
                    yield return new WaitForSeconds(persistTime);
                    float t = Time.time;
                    while (Time.time < t + fadeDuration)
                    {
                        // i runs 0 to 1 over the fade; with fadeDuration 2, alpha is half of the
                        // start alpha one second in.
                        float i = Mathf.InverseLerp(t, t + fadeDuration, Time.time);
                        renderer.material.color = startCol*new Color(1, 1, 1, 1 - i);
                        yield return null;
                    }
                }
                Destroy(gameObject);
            }
        }
    }
}
