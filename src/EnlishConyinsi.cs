/*
 * Picks one of two sprites for this object's Image once at start: spr[1] for Chinese, spr[0] for
 * each other listed language. The Image is then resized to that sprite. A later language change is
 * not picked up.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnlishConyinsi : MonoBehaviour {
	public Sprite[] spr;
	public GameObject PChild;
	// Use this for initialization
	void Start () {
		switch (FileStartCreate.language){
		case Language.English:
		case Language.Spanish:
		case Language.German:
		case Language.French:
		case Language.Arabic:
		case Language.Japanese:
		case Language.Russian:
		case Language.Portuguese:
		case Language.Korean:
		case Language.Thai:
				GetComponent<Image>().overrideSprite=spr[0];
				GetComponent<Image> ().SetNativeSize ();
			break;
		case Language.Chinese:
				GetComponent<Image>().overrideSprite=spr[1];
				GetComponent<Image> ().SetNativeSize ();
			break;
		}
	}
}
