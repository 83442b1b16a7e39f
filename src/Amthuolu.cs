/*
 * Each ani_play call plays the inherited audio and fires the animator's "turn" trigger. It
 * restarts the particles on alternate calls and advances num. After 0.1 seconds, a show_dialog (on
 * child if set, else on this object) gets show(false) and plays the 发音文件 audio from its
 * StaticObjGet.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Amthuolu : AnimationControl
{
    public Sprite[] sprites;
    public int num;
    public GameObject child;
    public GameObject Obj;
    public ParticleSystem ps;
    public bool isclick=true;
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
            // With three sprites, num 3 resets to 0 and the increment below leaves it at 1.
            if (num >= sprites.Length)
        {
            num = 0;

        }
        // isclick flips on every call, so with the default true the first, third and fifth calls
        // restart the particles and the others only reset the flag.
        if (isclick) {
            ps.Stop();
            ps.Play();
            isclick = false;

        }
        else
        {
            isclick = true;
            
        }
        num++;
        StartCoroutine(PutText());
    }
    IEnumerator PutText() {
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
        else if (this.GetComponent<show_dialog>() != null)
        {
            this.GetComponent<show_dialog>().show(false);
            this.GetComponent<show_dialog>().PlaySetAudio(this.GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
            this.GetComponent<show_dialog>().isFirst = false;
        }
    }
}
