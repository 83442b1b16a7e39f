/*
 * Picks the sprite shown by this object's UI Image from the language in FileStartCreate.language,
 * once, when the object starts.
 */
using UnityEngine;

public class EnglishCon1 : MonoBehaviour {
    /// <summary>
    /// Index order must match the switch: English 0, Chinese 1, Spanish 2, German 3, French 4,
    /// Japanese 5, Arabic 6, Russian 7, Thai 8, Portuguese 9, Korean 10, so eleven sprites cover
    /// every case; a language with no case leaves the Image as it is.
    /// </summary>
    public Sprite[] spr;
	// Use this for initialization
	void Start () {
		switch(FileStartCreate.language)
        {
			case Language.English:
				GetComponent<UnityEngine.UI.Image>().overrideSprite = spr[0];
				break;
			case Language.Chinese:
				GetComponent<UnityEngine.UI.Image>().overrideSprite = spr[1];
				break;
			case Language.Spanish:
				GetComponent<UnityEngine.UI.Image>().overrideSprite = spr[2];
				break;
			case Language.German:
				GetComponent<UnityEngine.UI.Image>().overrideSprite = spr[3];
				break;
			case Language.French:
				GetComponent<UnityEngine.UI.Image>().overrideSprite = spr[4];
				break;
			case Language.Japanese:
				GetComponent<UnityEngine.UI.Image>().overrideSprite = spr[5];
				break;
			case Language.Arabic:
				GetComponent<UnityEngine.UI.Image>().overrideSprite = spr[6];
				break;
			case Language.Russian:
				GetComponent<UnityEngine.UI.Image>().overrideSprite = spr[7];
				break;
			case Language.Thai:
				GetComponent<UnityEngine.UI.Image>().overrideSprite = spr[8];
				break;
			case Language.Portuguese:
				GetComponent<UnityEngine.UI.Image>().overrideSprite = spr[9];
				break;
			case Language.Korean:
				GetComponent<UnityEngine.UI.Image>().overrideSprite = spr[10];
				break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
