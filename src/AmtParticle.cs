/*
 * Toggles the first particle system found on this object or its children, starting or stopping the
 * optional sound with it. On a later frame it shows and voices the caption.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AmtParticle : AnimationControl {
	public GameObject child;
	public override void ani_play ()
	{
		// A system that is paused is neither playing nor stopped, so it falls through both
		// branches and only the caption runs.
		if (GetComponentInChildren<ParticleSystem>().isPlaying == true) {
			GetComponentInChildren<ParticleSystem>().Stop();
			if (AudioS != null) {
				AudioS.Stop ();
			}
		}
		else if (GetComponentInChildren<ParticleSystem>().isStopped == true) {
			GetComponentInChildren<ParticleSystem>().Play();
			if (AudioS != null) {
				AudioS.Play ();

			}
		}

		StartCoroutine (PutText ());
	}

	IEnumerator PutText() {
		// Even a zero-second wait pushes the caption to a later frame rather than running it now.
		yield return new WaitForSeconds (0f);
		if (child != null) {
			if (child.GetComponent<show_dialog> () != null) {
				child.GetComponent<show_dialog> ().show (false);
				child.GetComponent<show_dialog> ().PlaySetAudio (child.GetComponent<StaticObjGet> ().StaticLoadInfo.发音文件);
				child.GetComponent<show_dialog> ().isFirst = false;
			}
		} else if (GetComponent<show_dialog> () != null) {
			GetComponent<show_dialog> ().show (false);
			GetComponent<show_dialog> ().PlaySetAudio (GetComponent<StaticObjGet> ().StaticLoadInfo.发音文件);
			GetComponent<show_dialog> ().isFirst = false;
		}
	}
}
