/*
 * Drives a disc player that can eject a disc. On activation it acts only when a disc sits under
 * ChildPlace. It shows and voices the linked caption, and after a sound switches the two Pt
 * visuals back to the closed look. It then detaches the disc and starts the disc's Item coroutine
 * with a height one unit below the player.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AmtCDPlayer : AnimationControl {
	public GameObject TxtChild;
	public GameObject ChildPlace;
	public GameObject[] Pt;
	public override void ani_play ()
	{
		if (ChildPlace.transform.childCount != 0) {
			ClickPut ();
			StartCoroutine (ChangeObject (false, 0));
			GameObject child = ChildPlace.transform.GetChild (0).gameObject;
			// Once unparented, the disc no longer counts as a child, so further activations do
			// nothing until another disc is placed.
			child.transform.parent = null;
			StartCoroutine (child.GetComponent<Item> ().out_out (transform.position.y - 1f));
		}

	}

	public void ClickPut() {
		if (TxtChild != null) {
			if (TxtChild.GetComponent<show_dialog> () != null) {
				TxtChild.GetComponent<show_dialog> ().show (false);
				TxtChild.GetComponent<show_dialog> ().PlaySetAudio (TxtChild.GetComponent<StaticObjGet> ().StaticLoadInfo.发音文件);
				TxtChild.GetComponent<show_dialog> ().isFirst = false;
			}
		}
	}

	public IEnumerator ChangeObject(bool bOpen, float WaitTime = 0) {
		yield return new WaitForSeconds (WaitTime);
		AudioS.Play ();
		// True shows Pt[1] and hides Pt[0], false does the reverse, so Pt needs at least two
		// entries.
		if (bOpen) {
			Pt[0].SetActive (false);
			Pt[1].SetActive (true);
		} else {
			Pt[0].SetActive (true);
			Pt[1].SetActive (false);
		}
	}
}
