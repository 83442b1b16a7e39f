/*
 * Each ani_play toggles the AudioSource on the object named HouseInfo between paused and playing.
 * It hides objs on pause and shows it on play, and mirrors the playing state into the animator's
 * turn bool. It then disables the collider, schedules collider_back after back_time, and shows the
 * dialog with its 发音文件 audio, from child if set or else from this object.
 */
using UnityEngine;
using System.Collections;


public class AmtMusic2 : AnimationControl {

	public GameObject objs;
    public float back_time;
	public GameObject child;


    public override void ani_play()
    {
        // GameObject.Find runs on each access, so HouseInfo must be an active object with an
        // AudioSource.
        if (GameObject.Find("HouseInfo").GetComponent<AudioSource>().isPlaying == true)
        {
            GameObject.Find("HouseInfo").GetComponent<AudioSource>().Pause();
			objs.SetActive (false);
        }
        else
        {
            GameObject.Find("HouseInfo").GetComponent<AudioSource>().Play();
			objs.SetActive (true);
        }
        // isPlaying is read after Play or Pause, so turn is true when the music was just started.
        Anima.SetBool("turn", GameObject.Find("HouseInfo").GetComponent<AudioSource>().isPlaying);
        BoxC.enabled = false;
        Invoke("collider_back", back_time);
		StartCoroutine (PutText());
    }
	IEnumerator PutText(){
		// A zero-second wait still defers the dialog to a later frame instead of running it inside
		// ani_play.
		yield return new WaitForSeconds (0f);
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
