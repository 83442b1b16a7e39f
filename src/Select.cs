/*
 * Drives one button in a group of sibling language buttons, each marked by a single isX flag. A
 * click writes the matching Language into FileStartCreate.language, marks this button shown,
 * clears isShow on every sibling through CloseObj, puts sprs[2] into the shared yuyan image and
 * calls sb.SelectFade. Update reads isShow every frame and draws sprs[1] when it is set and
 * sprs[0] otherwise, so writing isShow from anywhere is enough to change the highlight. At Start,
 * the button matching the current language selects itself the same way, without the fade.
 */
using UnityEngine;
using UnityEngine.UI;

public class Select : MonoBehaviour
{
    /// <summary>
    /// Shared label image; whichever button is selected writes its own sprs[2] here.
    /// </summary>
    public Image yuyan;
    public StripButton sb;

    /// <summary>
    /// Selected state, read by Update each frame; CloseObj clears it on the siblings, so after a
    /// click only the clicked button keeps it true.
    /// </summary>
    public bool isShow;

    /// <summary>
    /// clickBt tests these flags in declaration order and uses the first true one; with none set,
    /// the language is left unchanged but the button still becomes selected.
    /// </summary>
    public bool isEnglish;
    public bool isChinese;
    public bool isSpinsh;
    public bool isGerman;
    public bool isFrench;

    public bool isJapanese;
    public bool isArabic;
    public bool isRussian;
    public bool isThai;

    public bool isPortuguese;
    public bool isKorean;

    /// <summary>
    /// Slot 0 is the unselected look, slot 1 the selected look and slot 2 the label copied into
    /// yuyan; all three must be assigned.
    /// </summary>
    public Sprite[] sprs = new Sprite[3];

    // Use this for initialization
    void Start()
    {
        // Runs before the sprite choice so that the button matching the saved language is drawn
        // selected from its first frame.
        AmtLanguage();
        if (isShow)
        {
            if (GetComponent<Image>().sprite != sprs[1])
            {
                GetComponent<Image>().sprite = sprs[1];
            }
            
            GetComponent<Image>().SetNativeSize();
        }
        else
        {
            if (GetComponent<Image>().sprite != sprs[0])
            {
                GetComponent<Image>().sprite = sprs[0];
            }
           
            GetComponent<Image>().SetNativeSize();
        }
    }

    /// <summary>
    /// A sibling that drew itself selected in Start before another sibling's AmtLanguage cleared
    /// its isShow is redrawn as unselected here on the next frame.
    /// </summary>
    void Update()
    {
        if (isShow)
        {
            if (GetComponent<Image>().sprite != sprs[1])
            {
                GetComponent<Image>().sprite = sprs[1];
            }
            
            GetComponent<Image>().SetNativeSize();
        }
        else
        {
            if (GetComponent<Image>().sprite != sprs[0])
            {
                GetComponent<Image>().sprite = sprs[0];
            }
            
            GetComponent<Image>().SetNativeSize();
        }
    }

    public void clickBt()
    {
        isShow = true;
        if (isEnglish)
        {
            FileStartCreate.language = Language.English;
        }
        else if (isChinese)
        {
            FileStartCreate.language = Language.Chinese;
        }
        else if (isSpinsh)
        {
            FileStartCreate.language = Language.Spanish;
        }
        else if (isGerman)
        {
            FileStartCreate.language = Language.German;
        }
        else if (isFrench)
        {
            FileStartCreate.language = Language.French;
        }

        else if (isJapanese)
        {
            FileStartCreate.language = Language.Japanese;
        }
        else if (isArabic)
        {
            FileStartCreate.language = Language.Arabic;
        }
        else if (isRussian)
        {
            FileStartCreate.language = Language.Russian;
        }
        else if (isThai)
        {
            FileStartCreate.language = Language.Thai;
        }
        else if (isPortuguese)
        {
            FileStartCreate.language = Language.Portuguese;
        }
        else if (isKorean)
        {
            FileStartCreate.language = Language.Korean;
        }

        // CloseObj runs after isShow is set on this button and skips this button, so the selection
        // lands on exactly one child before the fade.
        yuyan.sprite = sprs[2];
        yuyan.SetNativeSize();
        CloseObj();
        sb.SelectFade() ;
    }

    /// <summary>
    /// Only the button whose flag matches FileStartCreate.language acts; the others keep whatever
    /// isShow they had until the matching one's CloseObj clears it.
    /// </summary>
    public void AmtLanguage()
    {
        switch (FileStartCreate.language)
        {
            case Language.English:
                if (isEnglish)
                {
                    isShow = true;
                    yuyan.sprite = sprs[2];
                    yuyan.SetNativeSize();
                    CloseObj();
                }
                break;
            case Language.Chinese:
                if (isChinese)
                {
                    isShow = true;
                    yuyan.sprite = sprs[2];
                    yuyan.SetNativeSize();
                    CloseObj();
                }
                break;
            case Language.Spanish:
                if (isSpinsh)
                {
                    isShow = true;
                    yuyan.sprite = sprs[2];
                    yuyan.SetNativeSize();
                    CloseObj();
                }
                break;
            case Language.German:
                if (isGerman)
                {
                    isShow = true;
                    yuyan.sprite = sprs[2];
                    yuyan.SetNativeSize();
                    CloseObj();
                }
                break;
            case Language.French:
                if (isFrench)
                {
                    isShow = true;
                    yuyan.sprite = sprs[2];
                    yuyan.SetNativeSize();
                    CloseObj();
                }
                break;

            case Language.Japanese:
                if (isJapanese)
                {
                    isShow = true;
                    yuyan.sprite = sprs[2];
                    yuyan.SetNativeSize();
                    CloseObj();
                }
                break;
            case Language.Arabic:
                if (isArabic)
                {
                    isShow = true;
                    yuyan.sprite = sprs[2];
                    yuyan.SetNativeSize();
                    CloseObj();
                }
                break;
            case Language.Russian:
                if (isRussian)
                {
                    isShow = true;
                    yuyan.sprite = sprs[2];
                    yuyan.SetNativeSize();
                    CloseObj();
                }
                break;
            case Language.Thai:
                if (isThai)
                {
                    isShow = true;
                    yuyan.sprite = sprs[2];
                    yuyan.SetNativeSize();
                    CloseObj();
                }
                break;

            case Language.Portuguese:
                if (isPortuguese)
                {
                    isShow = true;
                    yuyan.sprite = sprs[2];
                    yuyan.SetNativeSize();
                    CloseObj();
                }
                break;
            case Language.Korean:
                if (isKorean)
                {
                    isShow = true;
                    yuyan.sprite = sprs[2];
                    yuyan.SetNativeSize();
                    CloseObj();
                }
                break;
        }
    }

    /// <summary>
    /// Every other child of the parent must carry a Select component, or GetComponent returns null
    /// and the assignment throws.
    /// </summary>
    void CloseObj()
    {
        int childNum = transform.parent.childCount;
        for (int i = 0; i < childNum; i++)
        {
            // Transforms are compared by reference, so only this button is skipped.
            if (transform.parent.GetChild(i) != this.gameObject.transform)
            {
                transform.parent.GetChild(i).GetComponent<Select>().isShow = false;
            }
        }
    }
}
