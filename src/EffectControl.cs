/*
 * Drives a camera zoom and vortex twist. Setting ToRoll or ToZero starts a coroutine on the next
 * Update and clears the flag, so each flag is a one-shot trigger. GoRoll zooms out while twisting,
 * and GoZero runs the same curve backwards; both need a Vortex on this object and a main camera.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class EffectControl : MonoBehaviour {

    public bool ToRoll;
    public bool ToZero;

    private float curtime = 0;

	// Use this for initialization
	void Start () {
        // Setting ToZero here means the scene opens with GoZero, which unwinds from size 7200 and
        // angle 999 down to 5.4 and 0.
        ToZero = true;
	}
	
	// Update is called once per frame
	void Update () {
        if (ToRoll)
        {
            StartCoroutine(GoRoll());
            ToRoll = false;
        }

        if (ToZero)
        {
            StartCoroutine(GoZero());
            ToZero = false;
        }
	}

    IEnumerator GoRoll()
    {
        for (int i = 1; i <= 100; i++)
        {
            if (i < 70)
            {
                Camera.main.orthographicSize = Mathf.Lerp(5.4f, 30f, i * (1f / 70));
                GetComponent<UnityStandardAssets.ImageEffects.Vortex>().angle = (i * (999f / 70));
            }
            else
            {
                Camera.main.orthographicSize = Mathf.Lerp(30, 7200, (i - 70) * (1f / 30));
                GetComponent<UnityStandardAssets.ImageEffects.Vortex>().angle = 999;
            }
            yield return new WaitForSeconds(0.01f);
        }
    }

    IEnumerator GoZero()
    {
        // Example: i=100 gives size 7200; i=71 gives 30 + 7170/30 = 269; i=70 gives 30 with angle
        // 999; i=0 gives 5.4 with angle 0.
        for (int i = 100; i >= 0; i--)
        {
            if (i > 70)
            {
                Camera.main.orthographicSize = Mathf.Lerp(30f, 7200f, (i - 70) * (1f / 30));
                GetComponent<UnityStandardAssets.ImageEffects.Vortex>().angle = 999;
            }
            else
            {
                Camera.main.orthographicSize = Mathf.Lerp(5.4f, 30f, i * (1f / 70));
                GetComponent<UnityStandardAssets.ImageEffects.Vortex>().angle = (i * (999f / 70));
            }
            yield return new WaitForSeconds(0.01f);
        }
    }
}
