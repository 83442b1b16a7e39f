/*
 * Flips the animator's "go" flag together with childObject's visibility. It ties the sound to that
 * visibility and voices this object's caption 0.7 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AmtPlayGo : AnimationControl {
	public GameObject childObject;
	public override void ani_play ()
	{
		Anima.SetBool ("go", !Anima.GetBool ("go"));
		childObject.SetActive (!childObject.activeSelf);
		// This is checked after the toggle, so the sound plays only when this call has just shown
		// childObject, and stops otherwise.
		if (AudioS != null && childObject.activeSelf == true) {
			AudioS.Play ();
		} else if (AudioS != null) {
			AudioS.Stop ();
		}

		StartCoroutine (PutText ());
	}

	IEnumerator PutText() {
		yield return new WaitForSeconds (0.7f);
		if (GetComponent<show_dialog> () != null) {
			GetComponent<show_dialog> ().show (false);
			GetComponent<show_dialog> ().PlaySetAudio (GetComponent<StaticObjGet> ().StaticLoadInfo.发音文件);
			GetComponent<show_dialog> ().isFirst = false;
		}
	}

}
