/*
 * Shows one sprite per language on a UI Image, choosing it from spr by the value of
 * FileStartCreate.language. The sprite goes onto PChild's Image when PChild is assigned, and onto
 * this object's own Image otherwise. That Image is then resized to the sprite's native pixel size.
 * Start, OnEnable and Update each run the same switch, so the choice is made on activation and
 * again on every frame. A change to the shared language value therefore shows up within one frame,
 * without reloading the object.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs an Image on this object when PChild is left empty, or an Image on PChild when it is set.
/// GetComponent returns null otherwise, and the assignments below throw.
/// </summary>
public class EnglishCon : MonoBehaviour {
	/// <summary>
	/// Indexed by language in a fixed order: 0 English, 1 Chinese, 2 Spanish, 3 German, 4 French, 5
	/// Japanese, 6 Arabic, 7 Russian, 8 Thai, 9 Portuguese, 10 Korean. The array must hold at least
	/// 11 sprites; with only 10, a Korean setting throws IndexOutOfRangeException in each of the
	/// three methods.
	/// </summary>
	public Sprite[] spr;
	/// <summary>
	/// Optional redirect target: when assigned, its Image is changed and this object's own Image is
	/// left untouched.
	/// </summary>
	public GameObject PChild;

	// Use this for initialization
	void Start () {
		// A language value that matches no case leaves the switch with no change, so whatever
		// sprite was shown before stays.
		switch (FileStartCreate.language){
		case Language.English:
			// The null check is repeated on every pass, so assigning or clearing PChild at runtime
			// changes which Image receives the next assignment.
			if(PChild!=null){
				// overrideSprite replaces what the Image draws without altering its sprite field,
				// so clearing the override brings back the sprite set in the editor.
				PChild.GetComponent<Image>().overrideSprite=spr[0];
			// Must come after the sprite assignment. SetNativeSize sizes the RectTransform from
			// the sprite currently shown, so calling it first would keep the previous sprite's
			// dimensions.
			PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			// Fallback path: the Image on this GameObject itself receives the sprite and the
			// resize.
			GetComponent<Image>().overrideSprite=spr[0];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		// Chinese reads index 1, and each later case steps one index further. When a language is
		// added, the switch cases and the order of spr must be kept in step.
		case Language.Chinese:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[1];
			PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[1];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Spanish:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[2];
			PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[2];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.German:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[3];
			PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[3];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.French:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[4];
			PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[4];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Japanese:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[5];
			PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[5];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Arabic:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[6];
			PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[6];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Russian:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[7];
			PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[7];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Thai:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[8];
			PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[8];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Portuguese:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[9];
			PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[9];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Korean:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[10];
			PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[10];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		}
	}
	/// <summary>
	/// Unity calls OnEnable each time the object is activated, including before Start on the first
	/// activation. A re-enabled object therefore shows the current language at once rather than
	/// waiting for the next Update.
	/// </summary>
	void OnEnable(){
		switch (FileStartCreate.language){
		case Language.English:
			// Same index mapping and the same PChild-first choice as in Start. A change to the
			// mapping has to be made in all three switches.
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[0];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[0];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Chinese:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[1];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[1];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Spanish:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[2];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[2];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.German:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[3];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[3];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.French:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[4];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[4];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Japanese:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[5];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[5];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Arabic:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[6];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[6];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Russian:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[7];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[7];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Thai:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[8];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[8];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Portuguese:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[9];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[9];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Korean:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[10];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[10];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		}
	}

	// Update is called once per frame
	void Update () {
		// Runs every frame and repeats the full switch, reassigning the sprite and resizing even
		// when the language has not changed. Any size that other code sets on the target
		// RectTransform is replaced by the native size on the next frame.
		switch (FileStartCreate.language){
		case Language.English:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[0];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[0];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Chinese:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[1];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[1];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Spanish:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[2];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[2];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.German:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[3];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[3];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.French:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[4];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[4];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Japanese:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[5];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[5];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Arabic:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[6];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[6];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Russian:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[7];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[7];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Thai:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[8];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[8];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Portuguese:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[9];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[9];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		case Language.Korean:
			if(PChild!=null){
				PChild.GetComponent<Image>().overrideSprite=spr[10];
				PChild.GetComponent<Image> ().SetNativeSize ();
			}else{
			GetComponent<Image>().overrideSprite=spr[10];
			GetComponent<Image> ().SetNativeSize ();
			}
			break;
		}
	}
}
