/*
 * Keeps four character buttons in a one-selected state using two sprites. The shared
 * PublicStaticTime fields carry the selection across scene loads and lock the buttons while
 * startNumber is 1.
 */
using UnityEngine;
using UnityEngine.UI;
//这部分其实是为了在场景切换之后，人物会记录切换之前点击的图片是谁，即时没有图片也可以根据之前的选择而制作动画
public class ImageExchange : MonoBehaviour {
    //四个人物对应的图片
    public Button[] button;
    //判断使哪一个图片
    public int id;
    //当前的图片
    Image image;
    //选中的图片
    public Sprite image1;
    //未被选的图片
    public Sprite image2;
    /// <summary>
    /// On first entry, only a startNumber of 0 highlights button 0; after a scene change, the
    /// button at recordTime is highlighted again.
    /// </summary>
    void Start () {
        //通过public变量判断是是否是场景切换
        if (PublicStaticTime.isFirstStartTimeScene == true)
        {
            //判断是否游走动画开始，区别单人场景和组队选择的动作
            if (PublicStaticTime.startNumber == 0)
            {
                //定义其initstate状态
                button[0].gameObject.GetComponent<Image>().sprite = image1;
            }
        }
        else
        {
            //在场景切换之后，记录当前切换之前的状态下所选到的状态
            button[PublicStaticTime.recordTime].gameObject.GetComponent<Image>().sprite = image1;
        }
    }

	
    /// <summary>
    /// 这个方法是锚点事件类
    /// </summary>
    public void ButtonDown()
    {
        image = button[id].gameObject.GetComponent<Image>();
        // imageNumber records the state before the click: 0 if the button was unselected, 1 if it
        // was already selected.
        if (image.sprite ==image2)
        {
            PublicStaticTime.imageNumber = 0;
        }
        else
        {
            PublicStaticTime.imageNumber = 1;
        }

        // Clicks change sprites only while startNumber is 0, and the loop reads indexes 0 to 3, so
        // the array needs at least four buttons.
        if (PublicStaticTime.startNumber==0)
        {
            //除了当前点击的图片外将其他图片变黑
            for (int i=0;i<4;i++)
            {
                if (i!=id)
                {
                    button[i].gameObject.GetComponent<Image>().sprite = image2;
                }
            }
            // An already selected button stays selected, so clicking it again changes nothing.
            if (PublicStaticTime.imageNumber == 0)
            {
                //给当前点击的图片变亮
                image.sprite = image1;
            }

        }


    }
    private void Update()
    {
        //点击之后变黑的方法，在单人和尤其是组队下设置交互情况
        if (PublicStaticTime.startNumber == 1)
        {
            for (int i = 0; i < 4; i++)
            {
                button[i].interactable = false;
            }
        }
        // Other startNumber values leave interactable as it was.
        if (PublicStaticTime.startNumber == 0)
        {
            for (int i = 0; i < 4; i++)
            {
                button[i].interactable = true;
            }
        }
    }
}
