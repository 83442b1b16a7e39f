/*
 * At start, scales this RectTransform by platform and screen shape. iPhone flips it with a
 * negative Y. A screen with a width-to-height ratio below 1.5 gets 1.33 scale.
 */
using UnityEngine;

public class RawImange : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (Application.platform==RuntimePlatform.IPhonePlayer){
		// For example, 1024x768 gives 1.33, below 1.5, so the larger scale applies.
		if((float)Screen.width/Screen.height<1.5f){
			GetComponent<RectTransform>().localScale=new Vector3(1.33f,-1.33f,1.3f);
		}else{
			GetComponent<RectTransform>().localScale=new Vector3(1f,-1f,1f);
		}
		}else{
		if((float)Screen.width/Screen.height<1.5f){
			GetComponent<RectTransform>().localScale=new Vector3(1f,1.33f,1f);
		}else{
			GetComponent<RectTransform>().localScale=new Vector3(1f,1f,1f);
		}
			
		}
	}
}
