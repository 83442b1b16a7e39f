/*
 * Picks this Image's sprite every frame from static FileStartCreate settings. When bGoEductaion is
 * true, languageGoEductaion chooses the sprite; otherwise sp[2] is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class moshi : MonoBehaviour {
    public Sprite[] sp;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // sp[2] is kept for the non-education case, so the language slots skip it. English is 0,
        // Chinese 1, Spanish 3, German 4, French 5, Arabic 6, Japanese 7, Russion 8, Portuguese 9,
        // Korean 10 and Thai 11. sp therefore needs at least 12 sprites.
        if (FileStartCreate.bGoEductaion)
        {
            switch (FileStartCreate.languageGoEductaion)
            {
                case LanguageGoEductaion.bEnglish:
                    GetComponent<Image>().sprite = sp[0];
                    break;
                case LanguageGoEductaion.bChinese:
                    GetComponent<Image>().sprite = sp[1];
                    break;
                case LanguageGoEductaion.bSpanish:
                    GetComponent<Image>().sprite = sp[3];
                    break;
                case LanguageGoEductaion.bGerman:
                    GetComponent<Image>().sprite = sp[4];
                    break;
                case LanguageGoEductaion.bFrench:
                    GetComponent<Image>().sprite = sp[5];
                    break;
                case LanguageGoEductaion.bArabic:
                    GetComponent<Image>().sprite = sp[6];
                    break;
                case LanguageGoEductaion.bJapanese:
                    GetComponent<Image>().sprite = sp[7];
                    break;
                case LanguageGoEductaion.bRussion:
                    GetComponent<Image>().sprite = sp[8];
                    break;
                case LanguageGoEductaion.bPortuguese:
                    GetComponent<Image>().sprite = sp[9];
                    break;
                case LanguageGoEductaion.bKorean:
                    GetComponent<Image>().sprite = sp[10];
                    break;
                case LanguageGoEductaion.bThai:
                    GetComponent<Image>().sprite = sp[11];
                    break;

            }

            // A language value with no case keeps the previous sprite but still resizes. Because
            // this runs every frame, any size set in the layout is overridden.
            GetComponent<Image>().SetNativeSize();
        }
        else
        {
            GetComponent<Image>().sprite = sp[2];
            GetComponent<Image>().SetNativeSize();
        }

    }
}
