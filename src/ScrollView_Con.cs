/*
 * After a drag ends, snaps a horizontal ScrollRect to one end in the direction the scrollbar
 * moved, and closes the OpenScroll view on Escape.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class ScrollView_Con : MonoBehaviour, IDragHandler, IEndDragHandler,IBeginDragHandler
{
    public bool isEnd;
    public RectTransform rt;
    float curfloat = 0;
    float lastfloat=0;
    public OpenScroll OS;
    // Use this for initialization  
    void Start()
    {
        isEnd = false;
    }

    // Update is called once per frame  
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            OS.CloseThe();
        }
    }
    /// <summary>
    /// Clears the drag state, so a reopened view does not snap using values left over from before.
    /// </summary>
    void OnEnable()
    {
        isEnd = false;
        curfloat = 0;
        lastfloat = 0;
    }
    /// <summary>
    /// Acts only after a drag has ended. If the scrollbar value rose or stayed the same, it jumps
    /// to 1; otherwise it jumps to 0. For example, a drag from 0.3 to 0.5 gives 1, and a drag from
    /// 0.3 to 0.2 gives 0.
    /// </summary>
    public void ScrollChange()
    {
        if (isEnd)
        {
            if ((curfloat - lastfloat) >= 0)
            {
                GetComponent<ScrollRect>().horizontalScrollbar.value = 1;
            }
            else
            {
                GetComponent<ScrollRect>().horizontalScrollbar.value = 0;
            }
        }
    }
    public void OnBeginDrag(PointerEventData eventdata)
    {
        isEnd = false;
        lastfloat = GetComponent<ScrollRect>().horizontalScrollbar.value;
    }
    public void OnDrag(PointerEventData eventdata)
    {
        isEnd = false;
    }
    public void OnEndDrag(PointerEventData eventdata)
    {
        isEnd = true;
        curfloat = GetComponent<ScrollRect>().horizontalScrollbar.value;
    }
}
