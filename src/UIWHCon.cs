/*
 * At start, picks a sprite for this object's Image from one of eleven per-language arrays, then
 * resizes the Image to it. Index 0 is used when the screen's width-to-height ratio is above 1.5,
 * and index 1 otherwise. Afterwards TM, if assigned, is disabled whether or not an Image was
 * found. The screen shape is read only once, so a later rotation or resize does not change the
 * chosen sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIWHCon : MonoBehaviour {
	/// <summary>
	/// Chinese pair; the other arrays are named for their language.
	/// </summary>
	public Sprite[] spr;
	/// <summary>
	/// Each array needs two sprites: element 0 for wide screens and element 1 for narrower ones. A
	/// missing element throws when that language and screen shape come up.
	/// </summary>
	public Sprite[] ENspr;
	public Sprite[] SpanSp;
	public Sprite[] Gerspr;
	public Sprite[] Frespr;
	public Sprite[] Japanese;
	public Sprite[] Arabic;
	public Sprite[] Russian;
	public Sprite[] Thai;
	public Sprite[] Portuguese;
	public Sprite[] Korean;
	public TouchManage TM;
	// Use this for initialization
	void Start () {
		// Cast to float so the ratio keeps its fraction. 1920x1080 gives 1.78 and takes index 0;
		// 1024x768 gives 1.33 and takes index 1. Exactly 1.5, as with 960x640, is not greater and
		// also takes index 1, as does any portrait screen.
		if(((float)Screen.width/Screen.height)>1.5f){
			// Without an Image the sprite step is skipped, but TM is still handled below.
			if(GetComponent<Image>() != null){
				switch (FileStartCreate.language){
				case Language.English:
					GetComponent<Image>().overrideSprite=ENspr[0];
					GetComponent<Image> ().SetNativeSize ();
					break;
				case Language.Chinese:
					GetComponent<Image>().overrideSprite=spr[0];
					GetComponent<Image> ().SetNativeSize ();
					break;
				case Language.Spanish:
					GetComponent<Image>().overrideSprite=SpanSp[0];
					GetComponent<Image> ().SetNativeSize ();
					break;
				case Language.German:
					GetComponent<Image>().overrideSprite=Gerspr[0];
					GetComponent<Image> ().SetNativeSize ();
					break;
				case Language.French:
					GetComponent<Image>().overrideSprite=Frespr[0];
					GetComponent<Image> ().SetNativeSize ();
					break;
				case Language.Japanese:
					GetComponent<Image>().overrideSprite=Japanese[0];
					GetComponent<Image> ().SetNativeSize ();
					break;
				case Language.Arabic:
					GetComponent<Image>().overrideSprite=Arabic[0];
					GetComponent<Image> ().SetNativeSize ();
					break;
				case Language.Russian:
					GetComponent<Image>().overrideSprite=Russian[0];
					GetComponent<Image> ().SetNativeSize ();
					break;
				case Language.Thai:
					GetComponent<Image>().overrideSprite=Thai[0];
					GetComponent<Image> ().SetNativeSize ();
					break;
				case Language.Portuguese:
					GetComponent<Image>().overrideSprite=Portuguese[0];
					GetComponent<Image> ().SetNativeSize ();
					break;
				case Language.Korean:
					GetComponent<Image>().overrideSprite=Korean[0];
					GetComponent<Image> ().SetNativeSize ();
					break;
				}
			}
		}else{
			if(GetComponent<Image>() != null){
				switch (FileStartCreate.language){
				case Language.English:
					GetComponent<Image>().overrideSprite=ENspr[1];
					GetComponent<Image> ().SetNativeSize ();
					break;
				case Language.Chinese:
					GetComponent<Image>().overrideSprite=spr[1];
					GetComponent<Image> ().SetNativeSize ();
					break;
				case Language.Spanish:
					GetComponent<Image>().overrideSprite=SpanSp[1];
					GetComponent<Image> ().SetNativeSize ();
					break;
				case Language.German:
					GetComponent<Image>().overrideSprite=Gerspr[1];
					GetComponent<Image> ().SetNativeSize ();
					break;
				case Language.French:
					GetComponent<Image>().overrideSprite=Frespr[1];
					GetComponent<Image> ().SetNativeSize ();
					break;
				case Language.Japanese:
					GetComponent<Image>().overrideSprite=Japanese[1];
					GetComponent<Image> ().SetNativeSize ();
					break;
				case Language.Arabic:
					GetComponent<Image>().overrideSprite=Arabic[1];
					GetComponent<Image> ().SetNativeSize ();
					break;
				case Language.Russian:
					GetComponent<Image>().overrideSprite=Russian[1];
					GetComponent<Image> ().SetNativeSize ();
					break;
				case Language.Thai:
					GetComponent<Image>().overrideSprite=Thai[1];
					GetComponent<Image> ().SetNativeSize ();
					break;
				case Language.Portuguese:
					GetComponent<Image>().overrideSprite=Portuguese[1];
					GetComponent<Image> ().SetNativeSize ();
					break;
				case Language.Korean:
					GetComponent<Image>().overrideSprite=Korean[1];
					GetComponent<Image> ().SetNativeSize ();
					break;
				}
			}
		}
		// Runs after the sprite choice, whatever the screen shape or language.
		if(TM!=null){
			TM.enabled=false;
		}
	}
}
