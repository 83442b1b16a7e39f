/*
 * Steps through this object's children as a slideshow. Each ani_play call hides every child
 * through AllClose and shows the next one in turn. It then replays the dialog text and voice file
 * on child if that is set, or on this object if not, and plays the sound and the ClickPut text of
 * the shown child.
 */
using UnityEngine;

public class AmtPhotoCut : AnimationControl {

    private int Numbers;
    public GameObject child;

    public override void ani_play()
    {
        // Numbers is raised before it is used, so with three children the shown child goes 1, 2,
        // 0, 1 rather than starting at 0.
        Numbers++;

        if (Numbers >= transform.childCount)
        {
            Numbers = 0;
        }
        AllClose();
        transform.GetChild(Numbers).gameObject.SetActive(true);

        if (child!=null)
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
        if (AudioS!=null)
        {
            AudioS.Play();
        }
        if (transform.GetChild(Numbers).GetComponent<ClickPut>() != null)
        {
            transform.GetChild(Numbers).GetComponent<ClickPut>().PutText(false);
        }
    }

    public void AllClose()
    {
        for (int a = 0; a < transform.childCount; a++)
        {
            transform.GetChild(a).gameObject.SetActive(false);
        }
    }
}
