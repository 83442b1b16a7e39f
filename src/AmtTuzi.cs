/*
 * Runs a reaction that restarts a count each time ani_play is called. Outside calls to loop raise
 * count, and Update acts once count reaches 3. At that point it stops the sound and sets the
 * animator's "Go" bool. Independently, PutText opens a dialog with its audio after WaitTime
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AmtTuzi : AnimationControl
{
    public float back_time;
    public float WaitTime;
    public GameObject child;
    int count;
    public override void ani_play()
    {
        if (AudioS != null)
        {
            AudioS.Play();
        }

        if (Anima != null)
        {
            // Resetting count and clearing "Go" together lets the three-loop sequence run again on
            // every play. Without an Animator, count is not reset.
            count = 0;
            Anima.SetBool("Go", false);
            Anima.SetTrigger("turn");

            // The raised WaitTime is written back to the field, so once bumped to 0.5 it stays 0.5
            // for later plays.
            if (WaitTime < 0.1f)
            {
                WaitTime = 0.5f;
            }
        }

        BoxC.enabled = false;
        Invoke("collider_back", back_time);
        StartCoroutine(PutText());
    }


    public IEnumerator PutText()
    {
        yield return new WaitForSeconds(WaitTime);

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
    private void Update()
    {
        // After three loop calls count is 3, so this frame stops AudioS and sets "Go". The
        // increment to 4 makes this fire only once, and loop cannot raise count again until
        // ani_play resets it.
        if (count == 3)
        {
            AudioS.Stop();
            Anima.SetBool("Go", true);
            count++;
        }
    }

    public void loop()
    {
        // The cap at 3 keeps count from skipping past the value Update waits for.
        if (count < 3)
        {
            count++;
        }
    }


}
