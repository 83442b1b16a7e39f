/*
 * Plays optional audio and fires "turn" on Anima and, only when Anima exists, on Animat2 as well.
 * It then swaps this SpriteRenderer to the next sprite and shows the dialog after 0.5 seconds.
 */
using UnityEngine;
using System.Collections;

public class AmtFixAnimat : AnimationControl
{
    public Sprite[] sprites;
    public int num;
    public Animator Animat2;

    public override void ani_play()
    {
        if (AudioS != null)
        {
            AudioS.Play();
        }

        if (Anima != null)
        {
            Anima.SetTrigger("turn");

            // Animat2 sits inside the Anima check, so it is never triggered on its own.
            if (Animat2 != null)
            {
                Animat2.SetTrigger("turn");
            }
        }
        // num wraps to 0 before indexing, and sprites needs at least one element.
        if (num >= sprites.Length)
        {
            num = 0;
        }
        GetComponent<SpriteRenderer>().sprite = sprites[num];
        num++;
        StartCoroutine(PutText());
    }

    IEnumerator PutText()   // 一定程度 协程实现等待功能
    {
        yield return new WaitForSeconds(0.5f);// 延迟0.5秒

        if (GetComponent<show_dialog>() != null) // 只有包含此脚本的可以播放
        {
            GetComponent<show_dialog>().show(false);
            GetComponent<show_dialog>().PlaySetAudio(GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
            GetComponent<show_dialog>().isFirst = false;
        }
    }
}
