/*
 * Each activation shows the next child in turn and hides the rest. It also voices the linked
 * caption, toggles the audio source and triggers the shown child's ClickPut text.
 */
using UnityEngine;

public class AmtOutPhoto : AnimationControl {
	int Numbers = 0;
	public GameObject child;
	public override void ani_play ()
	{
		// This steps before showing, so with 3 children the sequence is 1, 2, 0, 1 and the first
		// activation shows child 1.
		Numbers ++;
		if (Numbers >= transform.childCount) {
			Numbers = 0;
		}
		AllClose ();
		transform.GetChild (Numbers).gameObject.SetActive (true);
		if (child != null && child.GetComponent<show_dialog>() != null) {
			child.GetComponent<show_dialog> ().show (false);
			child.GetComponent<show_dialog> ().PlaySetAudio (child.GetComponent<StaticObjGet> ().StaticLoadInfo.发音文件);
			child.GetComponent<show_dialog> ().isFirst = false;
		}
		if (AudioS != null) {
			
			// This flips whether the AudioSource is enabled rather than calling Play.
			AudioS.enabled = !AudioS.enabled;
		}
		if ((transform.GetChild (Numbers).GetComponent<ClickPut> () != null)) {
			transform.GetChild (Numbers).GetComponent<ClickPut> ().PutText (false);
		}
	}

	public void AllClose() {
		for (int i = 0; i < transform.childCount; i++) {
			transform.GetChild (i).gameObject.SetActive (false);
		}
	}
}
