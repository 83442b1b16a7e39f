/*
 * On each ani_play call, plays an optional sound, flips an optional light_con, fires the "turn"
 * trigger if an Animator exists, and disables the box collider. It then schedules collider_back
 * after back_time seconds. After WaitTime seconds, PutText opens the dialog of child, or of this
 * object, and plays the audio named in its StaticObjGet data.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AmtLight1 : AnimationControl
{
    public float back_time;
    public float WaitTime;
    public GameObject child;

    public override void ani_play()
    {
        if (AudioS != null)
        {
            AudioS.Play();
        }

        // Toggles the light before the animation; with no light_con only sound, animation and dialog
        // run.
        if (GetComponent<light_con>() != null)
        {
            // The new state is the inverse of turn_on as read now, so each call alternates on and
            // off.
            GetComponent<light_con>().light_change(!GetComponent<light_con>().turn_on);
        }

        if (Anima != null)
        {
            Anima.SetTrigger("turn");
        }
        BoxC.enabled = false;
        // The collider stays disabled at least until collider_back runs; back_time of 0 schedules
        // it for the next frame.
        Invoke("collider_back", back_time);
        StartCoroutine(PutText());
    }


    public System.Collections.IEnumerator PutText()
    {
        yield return new WaitForSeconds(WaitTime);

        // A set child that lacks show_dialog means no dialog appears at all.
        if (child != null)
        {
            if (child.GetComponent<show_dialog>() != null)
            {
                child.GetComponent<show_dialog>().show(false);
                child.GetComponent<show_dialog>().PlaySetAudio(child.GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
                child.GetComponent<show_dialog>().isFirst = false;
            }
        }
        else
        {
            if (GetComponent<show_dialog>() != null)
            {
                GetComponent<show_dialog>().show(false);
                GetComponent<show_dialog>().PlaySetAudio(GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
                GetComponent<show_dialog>().isFirst = false;
            }
        }


    }
}
