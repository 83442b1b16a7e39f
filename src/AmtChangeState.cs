/*
 * Each activation flips the animator's "turn" state, plays the optional sound and switches the
 * listed colliders. Half a second later it shows and voices the caption.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AmtChangeState : AnimationControl {
	public GameObject child;
	public BoxCollider[] box;
	public override void ani_play ()
	{
		if (AudioS != null) {
			AudioS.Play ();

		}

		for (int i = 0; i < box.Length; i++) {
			// This reads "turn" before the flip, so colliders are enabled only when the state
			// about to be entered is true.
			box [i].enabled = !Anima.GetBool ("turn");
		}
		Anima.SetBool ("turn", !Anima.GetBool("turn"));

		StartCoroutine (PutText ());

	}




	IEnumerator PutText() {
		yield return new WaitForSeconds (0.5f);
		// The caption comes from child when it is set, and otherwise from this object's own
		// show_dialog.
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
