/*
 * Gives the four side-level anchors the same selection as ImageExchange, except that a click on
 * the selected anchor unselects it, so none may be selected. There is no restore in Start.
 */
using UnityEngine;
using UnityEngine.UI;
public class ImageExchange1 : MonoBehaviour {
    //四个支线关卡的锚点
    public Button[] button;
    //判断使哪一个图片
    public int id;
    Image image;
    //选中的图片
    public Sprite image1;
    //未被选的图片
    public Sprite image2;
    public void ButtonDown()
    {
        image = button[id].gameObject.GetComponent<Image>();
        //对触发事件之前的时间段进行判断，判断锚点的状态，为了下面确定锚点状态的方法服务
        if (image.sprite == image2)
        {
            // This is captured before any sprite changes, since the branches below use it to
            // decide the toggle.
            PublicStaticTime.imageNumber = 0;
        }
        else
        {
            PublicStaticTime.imageNumber = 1;
        }
        //在开始之前的时间点才可以点击锚点事件，不可以点击后开始人物动画
        if (PublicStaticTime.startNumber == 0)
        {
            //这个部分是制作触发时间之后的场景上的点击事件显示
            for (int i = 0; i < 4; i++)
            {
                if (i != id)
                {
                    button[i].gameObject.GetComponent<Image>().sprite = image2;
                }
            }
            //触发事件之前的状态下该锚点的锚点状态发生改变
            if (PublicStaticTime.imageNumber == 0)
            {
                image.sprite = image1;
            }
            // This check still sees the value set above, not the sprite just assigned, so only one
            // of the two branches runs per click.
            if(PublicStaticTime.imageNumber == 1)
            {
                image.sprite = image2;
            }
        }


    }
    private void Update()
    {
        //这段是过来判断四个锚点的交互性
        if (PublicStaticTime.startNumber == 1)
        {
            // startNumber 1 locks all four anchors, and 0 unlocks them.
            for (int i = 0; i < 4; i++)
            {
                button[i].interactable = false;
            }
        }
        if (PublicStaticTime.startNumber == 0)
        {
            for (int i = 0; i < 4; i++)
            {
                button[i].interactable = true;
            }
        }
    }
}
