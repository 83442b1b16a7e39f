/*
 * Each ani_play plays the sound and, when an animator exists, fires "turn" and restarts the
 * particles. It then puts the next sprite from sprites on Obj, and 0.1 s later shows the dialog
 * text and voice file on child if set, or on this object if not.
 */
using UnityEngine;
using System.Collections;

public class Amthuahuan : AnimationControl
{

    public Sprite[] sprites;

    public int num;
    public GameObject child;

    public GameObject Obj;
    public ParticleSystem ps;

    public override void ani_play()
    {

        if (AudioS != null)
        {
            AudioS.Play();
        }
        if (Anima != null)
        {
            Anima.SetTrigger("turn");
            ps.Stop();
            ps.Play();
        }
        // The wrap is checked before use and num is raised after it, so with three sprites the
        // shown index runs 0, 1, 2, 0. An inspector value past the end also restarts at 0.
        if(num>=sprites.Length)
        {
            num = 0;
        }
        Obj.GetComponent<SpriteRenderer>().sprite = sprites[num];
        num++;

        StartCoroutine(PutText());
    }

    IEnumerator PutText()
    {
        yield return new WaitForSeconds(0.1f);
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
