/*
 * Each ani_play call plays optional sound, an optional animator trigger and optional particles. It
 * then shows the next sprite from sprites on Obj's SpriteRenderer. After a fixed 0.3 seconds, it
 * opens a show_dialog with its audio. Unlike the collider-timed reactions, it leaves colliders
 * untouched.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AmtImage : AnimationControl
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
        }
        if (ps != null)
        {
            ps.Play();

        }

        // The wrap is checked before the index is used. With 3 sprites, calls show 0, 1, 2, and
        // the fourth call finds num 3, resets it to 0 and shows sprite 0 again.
        if (num >= sprites.Length)
        {
            num = 0;
        }
        Obj.GetComponent<SpriteRenderer>().sprite = sprites[num];
        num++;
        StartCoroutine(PutText());
    }


    IEnumerator PutText()
    {
        yield return new WaitForSeconds(0.3f);

        // When child is set, only child's dialog is used; this object's own show_dialog is
        // ignored.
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
