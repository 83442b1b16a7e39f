/*
 * Each ani_play call plays the inherited audio, fires the animator's "turn" trigger, wraps num to
 * zero once it reaches sprites.Length, and after 0.5 seconds has a show_dialog, on child if set or
 * else on this object, show(false) and play its StaticObjGet 发音文件 audio. ChangeImage puts
 * sprites[num] on Obj's SpriteRenderer and advances num, so alternating ani_play and ChangeImage
 * cycles the sprites.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Amtshafa : AnimationControl
{
    public Sprite[] sprites;
    public int num;
    public GameObject child;
    public GameObject Obj;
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
        // Only ChangeImage advances num, so with three sprites the shown indices run 0, 1, 2 and
        // then wrap back to 0 here.
        if (num >= sprites.Length)
        {
            num = 0;


        }
        StartCoroutine(PutText());
    }
    IEnumerator PutText()
    {
        yield return new WaitForSeconds(0.5f);

        if (child != null)
        {
            if (child.GetComponent<show_dialog>() != null)
            {
                child.GetComponent<show_dialog>().show(false);
                child.GetComponent<show_dialog>().PlaySetAudio(child.GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
                child.GetComponent<show_dialog>().isFirst = false;
            }
        }
        else if (this.GetComponent<show_dialog>() != null)
        {
            this.GetComponent<show_dialog>().show(false);
            this.GetComponent<show_dialog>().PlaySetAudio(this.GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
            this.GetComponent<show_dialog>().isFirst = false;
        }
    }

    public void ChangeImage()
    {
        Obj.GetComponent<SpriteRenderer>().sprite = sprites[num];
        num++;
    }
}
