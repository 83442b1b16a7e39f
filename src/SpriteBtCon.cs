/*
 * Drives one of a group of three image buttons that behave like radio buttons, swapping each
 * button's sprite by selection state and the current UI language. A static curNum, shared by every
 * instance, holds the number of the selected button. clickBt writes it, and every frame each
 * button compares it with its own thisNum. The selected button sets its own isShow and clears
 * isShow on the two peers listed in objs. Start and Update then pick a per-language sprite pair,
 * show index 1 when isShow is set and index 0 otherwise, and size the image to that sprite.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
using Vuforia;

public class SpriteBtCon : MonoBehaviour {

    /// <summary>
    /// Chinese sprite pair. In every per-language pair, index 0 is the unselected look and index 1
    /// the selected look, so each array needs both entries assigned in the Inspector.
    /// </summary>
    public Sprite[] sprs = new Sprite[2];
    public Sprite[] ENsprs = new Sprite[2];
    public Sprite[] Spasprs = new Sprite[2];
    public Sprite[] Gersprs = new Sprite[2];
    public Sprite[] Frenprs = new Sprite[2];
    public Sprite[] Japanese = new Sprite[2];
    public Sprite[] Arabic = new Sprite[2];
    public Sprite[] Russian = new Sprite[2];
    public Sprite[] Thai = new Sprite[2];
    public Sprite[] Portuguese = new Sprite[2];
    /// <summary>
    /// Last of the per-language pairs. Adding a language means adding a field here and a case in
    /// each of the four switches below.
    /// </summary>
    public Sprite[] Korean = new Sprite[2];

    /// <summary>
    /// The two other buttons of the group. Each entry must carry a SpriteBtCon, because this script
    /// reads that component from both without checking. The selected button clears their isShow so
    /// that only one of the three shows the selected sprite.
    /// </summary>
    public GameObject[] objs = new GameObject[2];

    /// <summary>
    /// This button's number in the group, compared with curNum. The three buttons need distinct
    /// values so that exactly one of them matches.
    /// </summary>
    public int thisNum;
    /// <summary>
    /// Selected state read by the sprite switch. An instance only ever sets its own flag to true.
    /// It goes back to false only when a peer that has become selected clears it, in that peer's
    /// Start, Update or clickBt.
    /// </summary>
    public bool isShow = false;

    /// <summary>
    /// Static, so one value is shared by every SpriteBtCon and keeps its value across scene loads.
    /// It starts at 0, so before any click the button whose thisNum is 0 counts as selected.
    /// </summary>
    public static int curNum;

    /// <summary>
    /// Applies the same selection and sprite choice as Update once, before the first Update call.
    /// </summary>
    void Start () {
         // Example: with buttons numbered 0, 1 and 2 and curNum 1, only button 1 enters here. It
         // marks itself and clears the flags on buttons 0 and 2.
         if (thisNum == curNum)
        {
            isShow = true;
            objs[0].GetComponent<SpriteBtCon>().isShow = false;
            objs[1].GetComponent<SpriteBtCon>().isShow = false;
        }

        // Selected branch: every case shows index 1 of the pair for the active language.
        if (isShow == true)
        {
            // The language comes from the static FileStartCreate.language. A value with no case
            // here leaves the image's sprite and size untouched.
            switch (FileStartCreate.language)
            {
                case Language.English:
                    // overrideSprite is drawn in place of the Image's own sprite. It is assigned
                    // only when it differs, so an image that already matches is left alone.
                    if (GetComponent<Image>().overrideSprite != ENsprs[1])
                    {
                        GetComponent<Image>().overrideSprite = ENsprs[1];
                    }
                    // Resizes the RectTransform to the sprite's pixel size, so sprites of
                    // different sizes per language or state display at their own dimensions. This
                    // runs even when the sprite was already set.
                    GetComponent<Image>().SetNativeSize();
                    break;
                // The Chinese pair is the array named sprs.
                case Language.Chinese:
                    if (GetComponent<Image>().overrideSprite != sprs[1])
                    {
                        GetComponent<Image>().overrideSprite = sprs[1];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                // Each remaining case repeats the same check, assign and resize for its own
                // language's array.
                case Language.Spanish:
                    if (GetComponent<Image>().overrideSprite != Spasprs[1])
                    {
                        GetComponent<Image>().overrideSprite = Spasprs[1];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.German:
                    if (GetComponent<Image>().overrideSprite != Gersprs[1])
                    {
                        GetComponent<Image>().overrideSprite = Gersprs[1];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.French:
                    if (GetComponent<Image>().overrideSprite != Frenprs[1])
                    {
                        GetComponent<Image>().overrideSprite = Frenprs[1];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Japanese:
                    if (GetComponent<Image>().overrideSprite != Japanese[1])
                    {
                        GetComponent<Image>().overrideSprite = Japanese[1];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Arabic:
                    if (GetComponent<Image>().overrideSprite != Arabic[1])
                    {
                        GetComponent<Image>().overrideSprite = Arabic[1];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Russian:
                    if (GetComponent<Image>().overrideSprite != Russian[1])
                    {
                        GetComponent<Image>().overrideSprite = Russian[1];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Thai:
                    if (GetComponent<Image>().overrideSprite != Thai[1])
                    {
                        GetComponent<Image>().overrideSprite = Thai[1];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Portuguese:
                    if (GetComponent<Image>().overrideSprite != Portuguese[1])
                    {
                        GetComponent<Image>().overrideSprite = Portuguese[1];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Korean:
                    if (GetComponent<Image>().overrideSprite != Korean[1])
                    {
                        GetComponent<Image>().overrideSprite = Korean[1];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
            }
        }
        else
        {
            // Unselected branch: the same per-language cases, showing index 0 instead.
            switch (FileStartCreate.language)
            {
                case Language.English:
                    // Example: in English with isShow false, the image gets ENsprs[0] and is sized
                    // to it.
                    if (GetComponent<Image>().overrideSprite != ENsprs[0])
                    {
                        GetComponent<Image>().overrideSprite = ENsprs[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Chinese:
                    if (GetComponent<Image>().overrideSprite != sprs[0])
                    {
                        GetComponent<Image>().overrideSprite = sprs[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Spanish:
                    if (GetComponent<Image>().overrideSprite != Spasprs[0])
                    {
                        GetComponent<Image>().overrideSprite = Spasprs[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.German:
                    if (GetComponent<Image>().overrideSprite != Gersprs[0])
                    {
                        GetComponent<Image>().overrideSprite = Gersprs[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.French:
                    if (GetComponent<Image>().overrideSprite != Frenprs[0])
                    {
                        GetComponent<Image>().overrideSprite = Frenprs[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Japanese:
                    if (GetComponent<Image>().overrideSprite != Japanese[0])
                    {
                        GetComponent<Image>().overrideSprite = Japanese[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Arabic:
                    if (GetComponent<Image>().overrideSprite != Arabic[0])
                    {
                        GetComponent<Image>().overrideSprite = Arabic[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Russian:
                    if (GetComponent<Image>().overrideSprite != Russian[0])
                    {
                        GetComponent<Image>().overrideSprite = Russian[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Thai:
                    if (GetComponent<Image>().overrideSprite != Thai[0])
                    {
                        GetComponent<Image>().overrideSprite = Thai[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Portuguese:
                    if (GetComponent<Image>().overrideSprite != Portuguese[0])
                    {
                        GetComponent<Image>().overrideSprite = Portuguese[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Korean:
                    if (GetComponent<Image>().overrideSprite != Korean[0])
                    {
                        GetComponent<Image>().overrideSprite = Korean[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
            }
        }
    }
	
	/// <summary>
	/// Re-runs every frame, so a change of FileStartCreate.language or of curNum shows on the next
	/// frame without any call into this script.
	/// </summary>
	void Update () {
        // Checked every frame, not only on click, so the matching button reasserts its own flag
        // and clears its peers' flags each frame.
        if (thisNum == curNum)
        {
            isShow = true;
            objs[0].GetComponent<SpriteBtCon>().isShow = false;
            objs[1].GetComponent<SpriteBtCon>().isShow = false;
        }

        // Same per-language choice as in Start. The four switches in this file are identical, so a
        // new language needs a case in each of them.
        if (isShow == true)
        {
            switch (FileStartCreate.language)
            {
                case Language.English:
                    if (GetComponent<Image>().overrideSprite != ENsprs[1])
                    {
                        GetComponent<Image>().overrideSprite = ENsprs[1];
                    }
                    // Each language array holds two sprites, and this reads the second. An array
                    // sized smaller in the Inspector makes this index throw.
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Chinese:
                    if (GetComponent<Image>().overrideSprite != sprs[1])
                    {
                        GetComponent<Image>().overrideSprite = sprs[1];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Spanish:
                    if (GetComponent<Image>().overrideSprite != Spasprs[1])
                    {
                        GetComponent<Image>().overrideSprite = Spasprs[1];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.German:
                    if (GetComponent<Image>().overrideSprite != Gersprs[1])
                    {
                        GetComponent<Image>().overrideSprite = Gersprs[1];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.French:
                    if (GetComponent<Image>().overrideSprite != Frenprs[1])
                    {
                        GetComponent<Image>().overrideSprite = Frenprs[1];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Japanese:
                    if (GetComponent<Image>().overrideSprite != Japanese[1])
                    {
                        GetComponent<Image>().overrideSprite = Japanese[1];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Arabic:
                    if (GetComponent<Image>().overrideSprite != Arabic[1])
                    {
                        GetComponent<Image>().overrideSprite = Arabic[1];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Russian:
                    if (GetComponent<Image>().overrideSprite != Russian[1])
                    {
                        GetComponent<Image>().overrideSprite = Russian[1];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Thai:
                    if (GetComponent<Image>().overrideSprite != Thai[1])
                    {
                        GetComponent<Image>().overrideSprite = Thai[1];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Portuguese:
                    if (GetComponent<Image>().overrideSprite != Portuguese[1])
                    {
                        GetComponent<Image>().overrideSprite = Portuguese[1];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Korean:
                    if (GetComponent<Image>().overrideSprite != Korean[1])
                    {
                        GetComponent<Image>().overrideSprite = Korean[1];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
            }
        }
        else
        {
            // Unselected branch of Update, mirroring the one in Start with index 0.
            switch (FileStartCreate.language)
            {
                // Example: curNum 2, this button's thisNum 0, language English. There is no match
                // above, and button 2 has cleared this flag, so the image shows ENsprs[0].
                case Language.English:
                    if (GetComponent<Image>().overrideSprite != ENsprs[0])
                    {
                        GetComponent<Image>().overrideSprite = ENsprs[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Chinese:
                    if (GetComponent<Image>().overrideSprite != sprs[0])
                    {
                        GetComponent<Image>().overrideSprite = sprs[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Spanish:
                    if (GetComponent<Image>().overrideSprite != Spasprs[0])
                    {
                        GetComponent<Image>().overrideSprite = Spasprs[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.German:
                    if (GetComponent<Image>().overrideSprite != Gersprs[0])
                    {
                        GetComponent<Image>().overrideSprite = Gersprs[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.French:
                    if (GetComponent<Image>().overrideSprite != Frenprs[0])
                    {
                        GetComponent<Image>().overrideSprite = Frenprs[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Japanese:
                    if (GetComponent<Image>().overrideSprite != Japanese[0])
                    {
                        GetComponent<Image>().overrideSprite = Japanese[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Arabic:
                    if (GetComponent<Image>().overrideSprite != Arabic[0])
                    {
                        GetComponent<Image>().overrideSprite = Arabic[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Russian:
                    if (GetComponent<Image>().overrideSprite != Russian[0])
                    {
                        GetComponent<Image>().overrideSprite = Russian[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Thai:
                    if (GetComponent<Image>().overrideSprite != Thai[0])
                    {
                        GetComponent<Image>().overrideSprite = Thai[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Portuguese:
                    if (GetComponent<Image>().overrideSprite != Portuguese[0])
                    {
                        GetComponent<Image>().overrideSprite = Portuguese[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
                case Language.Korean:
                    if (GetComponent<Image>().overrideSprite != Korean[0])
                    {
                        GetComponent<Image>().overrideSprite = Korean[0];
                    }
                    GetComponent<Image>().SetNativeSize();
                    break;
            }
        }
    }

    /// <summary>
    /// Button click handler that makes this button the selected one at once, without waiting for
    /// the next Update.
    /// </summary>
    public void clickBt()  
    {
        // Writing the static value moves the selection for the whole group. From then on the
        // peers' checks against thisNum fail, and they keep the unselected sprite.
        curNum = thisNum;
        isShow = true;
        // Clearing both peers here is what turns off the previously selected button, since no
        // button ever clears its own isShow.
        objs[0].GetComponent<SpriteBtCon>().isShow = false;
        objs[1].GetComponent<SpriteBtCon>().isShow = false;
    }
}
