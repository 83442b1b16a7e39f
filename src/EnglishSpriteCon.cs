/*
 * Keeps this object's SpriteRenderer showing the sprite for FileStartCreate.language. The same
 * switch runs in Start, OnEnable and every Update, so the sprite follows a language change while
 * the object is active. It is also correct as soon as the object is re-enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnglishSpriteCon : MonoBehaviour {

    /// <summary>
    /// The array must hold at least 11 sprites in a fixed order: English, Chinese, Spanish, German,
    /// French, Japanese, Arabic, Russian, Thai, Portuguese, Korean. A shorter array throws
    /// IndexOutOfRangeException when a later language is chosen.
    /// </summary>
    public Sprite[] spr;
	// Use this for initialization
	void Start () {
        // A language with no case leaves the sprite unchanged.
        switch (FileStartCreate.language)
        {
            case Language.English:
                GetComponent<SpriteRenderer>().sprite = spr[0];
                break;
            case Language.Chinese:
                GetComponent<SpriteRenderer>().sprite = spr[1];
                break;
            case Language.Spanish:
                GetComponent<SpriteRenderer>().sprite = spr[2];
                break;
            case Language.German:
                GetComponent<SpriteRenderer>().sprite = spr[3];
                break;
            case Language.French:
                GetComponent<SpriteRenderer>().sprite = spr[4];
                break;
            case Language.Japanese:
                GetComponent<SpriteRenderer>().sprite = spr[5];
                break;
            case Language.Arabic:
                GetComponent<SpriteRenderer>().sprite = spr[6];
                break;
            case Language.Russian:
                GetComponent<SpriteRenderer>().sprite = spr[7];
                break;
            case Language.Thai:
                GetComponent<SpriteRenderer>().sprite = spr[8];
                break;
            case Language.Portuguese:
                GetComponent<SpriteRenderer>().sprite = spr[9];
                break;
            case Language.Korean:
                GetComponent<SpriteRenderer>().sprite = spr[10];
                break;
        }
	}

    void OnEnable()
    {
        // Runs every time the object is activated, before the next Update, so the sprite is right
        // on the first frame shown.
        switch (FileStartCreate.language)
        {
            case Language.English:
                GetComponent<SpriteRenderer>().sprite = spr[0];
                break;
            case Language.Chinese:
                GetComponent<SpriteRenderer>().sprite = spr[1];
                break;
            case Language.Spanish:
                GetComponent<SpriteRenderer>().sprite = spr[2];
                break;
            case Language.German:
                GetComponent<SpriteRenderer>().sprite = spr[3];
                break;
            case Language.French:
                GetComponent<SpriteRenderer>().sprite = spr[4];
                break;
            case Language.Japanese:
                GetComponent<SpriteRenderer>().sprite = spr[5];
                break;
            case Language.Arabic:
                GetComponent<SpriteRenderer>().sprite = spr[6];
                break;
            case Language.Russian:
                GetComponent<SpriteRenderer>().sprite = spr[7];
                break;
            case Language.Thai:
                GetComponent<SpriteRenderer>().sprite = spr[8];
                break;
            case Language.Portuguese:
                GetComponent<SpriteRenderer>().sprite = spr[9];
                break;
            case Language.Korean:
                GetComponent<SpriteRenderer>().sprite = spr[10];
                break;
        }
    }

	// Update is called once per frame
	void Update () {
        // Reassigns the sprite on every frame even when the language has not changed. The entries
        // in spr and the order of the cases must stay in step across all three switches.
        switch (FileStartCreate.language)
        {
            case Language.English:
                GetComponent<SpriteRenderer>().sprite = spr[0];
                break;
            case Language.Chinese:
                GetComponent<SpriteRenderer>().sprite = spr[1];
                break;
            case Language.Spanish:
                GetComponent<SpriteRenderer>().sprite = spr[2];
                break;
            case Language.German:
                GetComponent<SpriteRenderer>().sprite = spr[3];
                break;
            case Language.French:
                GetComponent<SpriteRenderer>().sprite = spr[4];
                break;
            case Language.Japanese:
                GetComponent<SpriteRenderer>().sprite = spr[5];
                break;
            case Language.Arabic:
                GetComponent<SpriteRenderer>().sprite = spr[6];
                break;
            case Language.Russian:
                GetComponent<SpriteRenderer>().sprite = spr[7];
                break;
            case Language.Thai:
                GetComponent<SpriteRenderer>().sprite = spr[8];
                break;
            case Language.Portuguese:
                GetComponent<SpriteRenderer>().sprite = spr[9];
                break;
            case Language.Korean:
                GetComponent<SpriteRenderer>().sprite = spr[10];
                break;
        }
	}
}
