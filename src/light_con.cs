/*
 * Fades one or two sprite lights in or out by stepping their alpha.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class light_con : MonoBehaviour {
	public SpriteRenderer the_light;
	public SpriteRenderer the_light2;
	public bool turn_on=true;
	public void light_change(bool bTurnOn) {
		// A fade still running the other way is stopped before the new one starts.
		StopAllCoroutines ();
		if (!bTurnOn) {
			if (the_light != null)
				StartCoroutine (light_off (the_light));
			if (the_light2 != null)
				StartCoroutine (light_off (the_light2));
		} else if (bTurnOn) {
			if (the_light != null)
				StartCoroutine (light_on (the_light));
			if (the_light2 != null)
				StartCoroutine (light_on (the_light2));
		}

		// turn_on records the requested state at once, not when the fade ends.
		turn_on = bTurnOn;
	}
		

	public IEnumerator light_off(SpriteRenderer light) {
		// Each step changes alpha by 0.1 and waits 0.01 s, so a full fade takes about ten steps.
		while (light.color.a >= 0) {
			light.color -= new Color (0, 0,0 , 0.1f);
			yield return new WaitForSeconds (0.01f);
		}
	}
	public IEnumerator light_on(SpriteRenderer light) {
		while (light.color.a < 1) {
			light.color += new Color (0, 0, 0 , 0.1f);
			yield return new WaitForSeconds (0.01f);
		}
	}
}
