/*
 * Each ani_play plays the inherited audio, flips a light_con if there is one, and triggers the
 * turn animation. It disables the box collider and schedules collider_back after back_time. After
 * WaitTime seconds it shows a show_dialog and plays the audio named by StaticObjGet's 发音文件, taken
 * from child if set, otherwise from this object.
 */
using UnityEngine;
using System.Collections;

public class AmtLight : AnimationControl {
    public float back_time;
	public float WaitTime;

	public GameObject child;

    public override void ani_play()
    {
		if (AudioS != null) {
			AudioS.Play ();
		}
        if (GetComponent<light_con>() != null)
        {
            // Passes the opposite of turn_on, so each call flips the light state.
            GetComponent<light_con>().light_change(!GetComponent<light_con>().turn_on);
        }
        if (Anima != null)
        {
            Anima.SetTrigger("turn");
        }
        BoxC.enabled = false;
        Invoke("collider_back", back_time);
		StartCoroutine (PutText());
    }

	public IEnumerator PutText(){
		yield return new WaitForSeconds (WaitTime);
		// When child is set, a child without show_dialog does nothing; this object's own
		// show_dialog is used only when child is null.
		if (child != null) {
			if(child.GetComponent<show_dialog>()!=null){
				child.GetComponent<show_dialog>().show(false);
				child.GetComponent<show_dialog>().PlaySetAudio(child.GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
				child.GetComponent<show_dialog>().isFirst=false;
			}
		}else if(GetComponent<show_dialog>()!=null)
				{
						GetComponent<show_dialog>().show(false);
						GetComponent<show_dialog>().PlaySetAudio(GetComponent<StaticObjGet> ().StaticLoadInfo.发音文件);
						GetComponent<show_dialog>().isFirst=false;
				}
			
	}
}
