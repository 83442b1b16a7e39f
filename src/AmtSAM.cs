/*
 * ani_play plays the inherited audio if any, calls day_change on pars's day_con, disables the
 * collider with collider_back scheduled after a fixed 3.2 s, and shows ObjText's dialog with its
 * 发音文件 audio.
 */
using UnityEngine;

public class AmtSAM : AnimationControl {
    public GameObject pars;
	public GameObject ObjText;
   
    public override void ani_play()
    {
		if (AudioS != null) {
			AudioS.Play ();
		}
        pars.GetComponent<day_con>().day_change();
        BoxC.enabled = false;
        Invoke("collider_back", 3.2f);

		if (ObjText.GetComponent<show_dialog> () != null) {
			ObjText.GetComponent<show_dialog> ().show (false);
			ObjText.GetComponent<show_dialog> ().PlaySetAudio (ObjText.GetComponent<StaticObjGet> ().StaticLoadInfo.发音文件);
			ObjText.GetComponent<show_dialog> ().isFirst = false;
		}
    }
}
