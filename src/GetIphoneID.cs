/*
 * On iPhone, Start calls the native _GetVerdorid, and GetVerdorid stores any non-empty string it
 * is given in IphoneID. The Canvas/Text2 label, when found, shows IphoneID at start and on every
 * frame.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using UnityEngine.UI;

public class GetIphoneID : MonoBehaviour {
	public string IphoneID;
	[DllImport("__Internal")]  
	static extern void _GetVerdorid();
	// Use this for initialization
	void Start () {
		if(Application.platform==RuntimePlatform.IPhonePlayer){
		_GetVerdorid();
		OnClickButton();
		}
		if(GameObject.Find("Canvas/Text2")!=null){
			GameObject.Find("Canvas/Text2").GetComponent<Text>().text=IphoneID;
		}
	}

	// Update is called once per frame
	void Update () {
		if(GameObject.Find("Canvas/Text2")!=null){
			GameObject.Find("Canvas/Text2").GetComponent<Text>().text=IphoneID;
		}
	}
	public void GetVerdorid(string str){
		// Null or empty input is ignored, so an earlier IphoneID stays.
		if(string.IsNullOrEmpty(str)){
			return;
		}
		IphoneID = str; 
	}
	public void OnClickButton(){
		// Calls the native function on every platform except the macOS editor.
		if(Application.platform!=RuntimePlatform.OSXEditor){
		_GetVerdorid(); 
		}
	}
}
