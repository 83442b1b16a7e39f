/*
 * Drives one button in a group of sibling mode buttons. A click with isjiaoyu set turns on
 * FileStartCreate.bGoEductaion and stores the LanguageGoEductaion matching this button's flag;
 * without isjiaoyu it turns bGoEductaion off and leaves languageGoEductaion alone. Either way the
 * button becomes selected, CloseObj clears isShow on its siblings, and sb.SelectmoshiFade runs.
 * Update redraws each frame from isShow, and Start first selects the button whose flag matches the
 * stored languageGoEductaion.
 */
using UnityEngine;
using UnityEngine.UI;

public class Selectmoshi : MonoBehaviour 
{
    public Image moshi;
    public StripButton sb;
    /// <summary>
    /// Read by Update every frame; CloseObj clears it on the siblings, so after a click only the
    /// clicked button keeps it.
    /// </summary>
    public bool isShow;
    /// <summary>
    /// Decides whether a click switches the education mode on and records a language, or switches
    /// it off.
    /// </summary>
    public bool isjiaoyu;

    /// <summary>
    /// Tested by clickBt in the order English, Chinese, Spanish, German, French, Arabic, Japanese,
    /// Russian, Portuguese, Korean, Thai; the first true one wins.
    /// </summary>
    public bool isEnglish;
    public bool isChinses;
    public bool isSpanish;
    public bool isGerman;
    public bool isFrench;

    public bool isArabic;
    public bool isJapanese;
    public bool isRussian;
    public bool isPortuguese;
    public bool isKorean;

    public bool isThai;

    /// <summary>
    /// Slot 0 is the unselected look and slot 1 the selected look.
    /// </summary>
    public Sprite[] sprs = new Sprite[2];

    // Use this for initialization
    void Start()
    {
        // Runs before the sprite choice so that the button matching the stored languageGoEductaion
        // is drawn selected from the first frame.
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
    /// A sibling drawn selected in Start before another button cleared its isShow is corrected here
    /// on the next frame.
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
        // A true isjiaoyu with no language flag set still turns the mode on and keeps the earlier
        // languageGoEductaion.
        if (isjiaoyu)
        {
            FileStartCreate.bGoEductaion = true;
            if (isEnglish)
            {
                FileStartCreate.languageGoEductaion = LanguageGoEductaion.bEnglish;
            }
            else if (isChinses)
            {
                FileStartCreate.languageGoEductaion = LanguageGoEductaion.bChinese;
            }
            else if (isSpanish)
            {
                FileStartCreate.languageGoEductaion = LanguageGoEductaion.bSpanish;
            }
            else if (isGerman)
            {
                FileStartCreate.languageGoEductaion = LanguageGoEductaion.bGerman;
            }
            else if (isFrench)
            {
                FileStartCreate.languageGoEductaion = LanguageGoEductaion.bFrench;
            }
            else if (isArabic)
            {
                FileStartCreate.languageGoEductaion = LanguageGoEductaion.bArabic;
            }
            else if (isJapanese)
            {
                FileStartCreate.languageGoEductaion = LanguageGoEductaion.bJapanese;
            }
            else if (isRussian)
            {
                FileStartCreate.languageGoEductaion = LanguageGoEductaion.bRussion;
            }
            else if (isPortuguese)
            {
                FileStartCreate.languageGoEductaion = LanguageGoEductaion.bPortuguese;
            }
            else if (isKorean)
            {
                FileStartCreate.languageGoEductaion = LanguageGoEductaion.bKorean;
            }
            else if (isThai)
            {
                FileStartCreate.languageGoEductaion = LanguageGoEductaion.bThai;
            }
        }
        else
        {
            FileStartCreate.bGoEductaion = false;
        }
        // Runs after isShow is set here and skips this button, leaving exactly one selected child
        // before the fade starts.
        CloseObj();

        sb.SelectmoshiFade();
    }

    /// <summary>
    /// Looks only at languageGoEductaion and the language flags, not at isjiaoyu or bGoEductaion,
    /// so a button without isjiaoyu but with the matching flag also selects itself.
    /// </summary>
    public void AmtLanguage()
    {
        switch (FileStartCreate.languageGoEductaion)
        {
            case LanguageGoEductaion.bEnglish:
                if (isEnglish)
                {
                    isShow = true;
                    CloseObj();
                }
                break;
            case LanguageGoEductaion.bChinese:
                if (isChinses)
                {
                    isShow = true;
                    CloseObj();
                }
                break;
            case LanguageGoEductaion.bSpanish:
                if (isSpanish)
                {
                    isShow = true;
                    CloseObj();
                }
                break;
            case LanguageGoEductaion.bGerman:
                if (isGerman)
                {
                    isShow = true;
                    CloseObj();
                }
                break;
            case LanguageGoEductaion.bFrench:
                if (isFrench)
                {
                    isShow = true;
                    CloseObj();
                }
                break;
            case LanguageGoEductaion.bArabic:
                if (isArabic)
                {
                    isShow = true;
                    CloseObj();
                }
                break;
            case LanguageGoEductaion.bJapanese:
                if (isJapanese)
                {
                    isShow = true;
                    CloseObj();
                }
                break;
            case LanguageGoEductaion.bRussion:
                if (isRussian)
                {
                    isShow = true;
                    CloseObj();
                }
                break;
            case LanguageGoEductaion.bPortuguese:
                if (isPortuguese)
                {
                    isShow = true;
                    CloseObj();
                }
                break;
            case LanguageGoEductaion.bKorean:
                if (isKorean)
                {
                    isShow = true;
                    CloseObj();
                }
                break;
            case LanguageGoEductaion.bThai:
                if (isThai)
                {
                    isShow = true;
                    CloseObj();
                }
                break;
     
            
        }
    }

    /// <summary>
    /// Every other child of the parent must carry a Selectmoshi component, or GetComponent returns
    /// null and the assignment throws.
    /// </summary>
    void CloseObj() 
    {
        int childNum = transform.parent.childCount;
        for (int i = 0; i < childNum; i++)
        {
            if (transform.parent.GetChild(i) != this.gameObject.transform)
            {
                transform.parent.GetChild(i).GetComponent<Selectmoshi>().isShow = false;
            }
        }
    }
}
