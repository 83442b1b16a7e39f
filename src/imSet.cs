/*
 * Swaps this Image's sprite each frame according to which side of the ScrollRect's horizontal
 * scrollbar is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class imSet : MonoBehaviour
{
    public GameObject objs;
    public int num;
    public Sprite[] sp=new Sprite[2];

    // Use this for initialization
    void Start()
    { 

    }

    // Update is called once per frame
    void Update()
    {

        // With num 0, sp[0] shows at values up to 0.5 and sp[1] above that. Any other num reverses
        // this, so two indicators with opposite num always show opposite sprites. SetNativeSize
        // resizes the RectTransform to the new sprite on every frame.
        if (num == 0)
        {
            if (objs.GetComponent<ScrollRect>().horizontalScrollbar.value <=0.5f)
            {
                GetComponent<Image>().overrideSprite = sp[0];
                GetComponent<Image>().SetNativeSize();
            }
            else
            {
                GetComponent<Image>().overrideSprite = sp[1];
                GetComponent<Image>().SetNativeSize();
            }

        }
        else
        {
            if (objs.GetComponent<ScrollRect>().horizontalScrollbar.value <= 0.5f)
            {
                GetComponent<Image>().overrideSprite = sp[1];
                GetComponent<Image>().SetNativeSize();
            }
            else
            {
                GetComponent<Image>().overrideSprite = sp[0];
                GetComponent<Image>().SetNativeSize();
            }
        }
    }
}
