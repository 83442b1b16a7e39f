/*
 * Each ani_play plays the sound, fires a random one of two animator triggers and disables the box
 * collider for back_time seconds. After a delay it shows the dialog text and voice file on child
 * if that is set, or on this object if not.
 */
using UnityEngine;
using System.Collections;

public class AmtXunlu : AnimationControl {

    public float back_time;

    public float WaitTime;
    public GameObject child;

    private int n;
    public override void ani_play()
    {
        // WaitTime is cleared on each call, so the text delay comes out as 0.5 s when Anima exists
        // and 0 s when it does not.
        WaitTime = 0;
        if (AudioS != null)
        {
            AudioS.Play();
        }
        if (Anima != null)
        {
            // Integer Random.Range leaves out 6 and gives 0 to 5, so "turn" and "go" each fire
            // half the time.
            n = Random.Range(0, 6);
            if (n < 3)
            {
                Anima.SetTrigger("turn");
            }
            else
            {
                Anima.SetTrigger("go");
            }
            if (WaitTime < 0.1f)
            {
                WaitTime = 0.5f;
            }
        }
        BoxC.enabled = false;
        // collider_back is found by name, so renaming that method quietly stops this call.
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
}
