/*
 * On click, plays the sound, fires the Animator's go trigger, restarts `ps` and runs `light_`,
 * which fades the alpha of `sp` up and down twice, one step per frame. The collider is turned off
 * and `collider_back` is invoked after `back_time`. `PutText` waits `WaitTime` before showing the
 * dialog from `child` or from this object. `ani_play` sets `WaitTime` to 0.5 when an Animator
 * exists and leaves it at 0 otherwise.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Amthuoche : AnimationControl
{

    public float back_time;
    public float WaitTime = 0f;
    public GameObject child;

    public ParticleSystem ps;
    public SpriteRenderer sp;

    public override void ani_play()
    {
       
        WaitTime = 0f;
        if (AudioS != null)
        {
            AudioS.Play();
        }
        if (Anima != null)
        {
            Anima.SetTrigger("go");
            // Stop before Play makes emission begin anew on every click, even while an earlier
            // burst is still running.
            ps.Stop();
            ps.Play();
            StartCoroutine(light_());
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
        else if (GetComponent<show_dialog>() != null)
        {
            GetComponent<show_dialog>().show(false);
            GetComponent<show_dialog>().PlaySetAudio(GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
            GetComponent<show_dialog>().isFirst = false;
        }
    }
        public IEnumerator light_()
    {
        // Alpha moves 0.1 per frame and is not clamped. From 0, the first loop exits once alpha
        // exceeds 1, after about 11 frames. The next loop runs until alpha drops below 0, so each
        // flash lasts roughly 22 frames.
        while (sp.color.a<=1)
        {
            sp.color += new Color(0f,0f,0f,0.1f);
            yield return null;
        }
        while (sp.color.a >= 0f)
        {
            sp.color -= new Color(0f, 0f, 0f, 0.1f);
            yield return null;
        }
        while (sp.color.a <= 1)
        {
            sp.color += new Color(0f, 0f, 0f, 0.1f);
            yield return null;
        }
        while (sp.color.a >= 0f)
        {
            sp.color -= new Color(0f, 0f, 0f, 0.1f);
            yield return null;
        }
    }
}
