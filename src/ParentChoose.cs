/*
 * Shows one of three randomly chosen sprites on this object's Image, taking the sprite set and the
 * position of rf from FileStartCreate.language. The drawn index is stored in the static num, which
 * ParentClick compares with each button's nums to decide whether a tap is correct. Start and
 * OnEnable run the same selection, so every time the object is enabled again a fresh index is
 * drawn and the expected answer changes with it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParentChoose : MonoBehaviour
{
    /// <summary>
    /// Shared by all instances and read by ParentClick; it holds 0, 1 or 2, and whichever instance
    /// ran Start or OnEnable last decides its value.
    /// </summary>
    public static int num; //随机函数的值
    /// <summary>
    /// Moved to a per-language localPosition relative to its parent; Arabic gets an x of -370,
    /// which puts it on the opposite side from every other language.
    /// </summary>
    public RectTransform rf;

    /// <summary>
    /// Each language array is indexed by num, so each needs at least three entries or the lookup
    /// throws.
    /// </summary>
    public Sprite[] sprs = new Sprite[3];   //中中英
    public Sprite[] ENsprs = new Sprite[3];   //英英英

    public Sprite[] SPasprs = new Sprite[3];   //西
    public Sprite[] Gerprs = new Sprite[3];   //德
    public Sprite[] Freprs = new Sprite[3];   //法

    public Sprite[] Japanese = new Sprite[3];   //日
    public Sprite[] Arabic = new Sprite[3];     //阿拉伯
    public Sprite[] Russian = new Sprite[3];    //俄
    public Sprite[] Thai = new Sprite[3];    //泰

    public Sprite[] Portuguese = new Sprite[3];    //葡萄牙
    public Sprite[] Korean = new Sprite[3];    //韩

    /// <summary>
    /// On an object that is active when the scene loads, Unity calls OnEnable before Start, so the
    /// draw happens twice and the value drawn here is the one that stays.
    /// </summary>
    void Start()
    {
        // The int overload of Random.Range excludes its upper bound, so this yields 0, 1 or 2, one
        // for each slot of the sprite arrays.
        num = Random.Range(0, 3);
        // A language with no case below leaves rf and the sprite as they were, yet num has still
        // changed, so the expected answer can differ from the picture shown.
        switch (FileStartCreate.language)
        {
            case Language.English:
                rf.localPosition = new Vector3(280, 175, 0);

                // overrideSprite changes what is drawn without touching Image.sprite, and
                // SetNativeSize then resizes the rect to that sprite's pixel size, so sprites of
                // different sizes are not stretched.
                GetComponent<Image>().overrideSprite = ENsprs[num];
                GetComponent<Image>().SetNativeSize();
                break;
            case Language.Chinese:
                rf.localPosition = new Vector3(260, 170, 0);

                GetComponent<Image>().overrideSprite = sprs[num];
                GetComponent<Image>().SetNativeSize();
                break;
            case Language.Spanish:
                rf.localPosition = new Vector3(365f, 185f, 0);

                GetComponent<Image>().overrideSprite = SPasprs[num];
                GetComponent<Image>().SetNativeSize();
                break;
            case Language.German:
                rf.localPosition = new Vector3(290f, 170f, 0);

                GetComponent<Image>().overrideSprite = Gerprs[num];
                GetComponent<Image>().SetNativeSize();
                break;
            case Language.French:
                rf.localPosition = new Vector3(290f, 160, 0);

                GetComponent<Image>().overrideSprite = Freprs[num];
                GetComponent<Image>().SetNativeSize();
                break;
            case Language.Japanese:
                rf.localPosition = new Vector3(290f, 160, 0);
                GetComponent<Image>().overrideSprite = Japanese[num];
                GetComponent<Image>().SetNativeSize();
                break;
            case Language.Arabic:
                rf.localPosition = new Vector3(-370f, 165, 0);

                GetComponent<Image>().overrideSprite = Arabic[num];
                GetComponent<Image>().SetNativeSize();
                break;
            case Language.Russian:
                rf.localPosition = new Vector3(350f, 165, 0);

                GetComponent<Image>().overrideSprite = Russian[num];
                GetComponent<Image>().SetNativeSize();
                break;
            case Language.Thai:
                rf.localPosition = new Vector3(350f, 165, 0);
                GetComponent<Image>().overrideSprite = Thai[num];
                GetComponent<Image>().SetNativeSize();
                break;
            case Language.Portuguese:
                rf.localPosition = new Vector3(350f, 165, 0);

                GetComponent<Image>().overrideSprite = Portuguese[num];
                GetComponent<Image>().SetNativeSize();
                break;
            case Language.Korean:
                rf.localPosition = new Vector3(350f, 165, 0);

                GetComponent<Image>().overrideSprite = Korean[num];
                GetComponent<Image>().SetNativeSize();
                break;
        }
    }


    void Awake()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// Runs on each activation, for instance when another script calls SetActive(true) on this
    /// object, so a hidden and reshown object gets a new random answer.
    /// </summary>
    void OnEnable()
    {
        // This switch repeats the one in Start; a language or position added to one has to be
        // added to the other, or the two entry points place the image differently.
        num = Random.Range(0, 3);
        switch (FileStartCreate.language)
        {
            case Language.English:
                rf.localPosition = new Vector3(280, 175, 0);

                GetComponent<Image>().overrideSprite = ENsprs[num];
                GetComponent<Image>().SetNativeSize();
                break;
            case Language.Chinese:
                rf.localPosition = new Vector3(260, 170, 0);

                GetComponent<Image>().overrideSprite = sprs[num];
                GetComponent<Image>().SetNativeSize();
                break;
            case Language.Spanish:
                rf.localPosition = new Vector3(365f, 185f, 0);

                GetComponent<Image>().overrideSprite = SPasprs[num];
                GetComponent<Image>().SetNativeSize();
                break;
            case Language.German:
                rf.localPosition = new Vector3(290f, 170f, 0);

                GetComponent<Image>().overrideSprite = Gerprs[num];
                GetComponent<Image>().SetNativeSize();
                break;
            case Language.French:
                rf.localPosition = new Vector3(290f, 160f, 0);

                GetComponent<Image>().overrideSprite = Freprs[num];
                GetComponent<Image>().SetNativeSize();
                break;
            case Language.Japanese:
                rf.localPosition = new Vector3(290f, 160f, 0);
                GetComponent<Image>().overrideSprite = Japanese[num];
                GetComponent<Image>().SetNativeSize();
                break;
            case Language.Arabic:
                rf.localPosition = new Vector3(-370f, 165f, 0);

                GetComponent<Image>().overrideSprite = Arabic[num];
                GetComponent<Image>().SetNativeSize();
                break;
            case Language.Russian:
                rf.localPosition = new Vector3(350f, 165f, 0);

                GetComponent<Image>().overrideSprite = Russian[num];
                GetComponent<Image>().SetNativeSize();
                break;
            case Language.Thai:
                rf.localPosition = new Vector3(350f, 165f, 0);
                GetComponent<Image>().overrideSprite = Thai[num];
                GetComponent<Image>().SetNativeSize();
                break;
            case Language.Portuguese:
                rf.localPosition = new Vector3(350f, 165f, 0);

                GetComponent<Image>().overrideSprite = Portuguese[num];
                GetComponent<Image>().SetNativeSize();
                break;
            case Language.Korean:
                rf.localPosition = new Vector3(350f, 165f, 0);

                GetComponent<Image>().overrideSprite = Korean[num];
                GetComponent<Image>().SetNativeSize();
                break;
        }
    }
}
