/*
 * At start, sets a localized prompt and font size on text from FileStartCreate.language. ReadInput
 * forwards the input field's text when it is not empty. The text goes once through the static
 * testhttp.InputStr, then to the TestHttp instance as CodeName, with isStart set to true.
 */
using UnityEngine;
using UnityEngine.UI;

public class test11 : MonoBehaviour {
	public InputField fd;
	public string sr;
	public testhttp TestHttp;
	public bool isFrist;
	public Text text;
	// Use this for initialization
	void Start () {
		// A language matching no case keeps the prompt and font size set in the editor.
		switch (FileStartCreate.language){
		case Language.English:
			text.text="please enter activation code...";
			text.fontSize=32;
			break;
		case Language.Chinese:
			text.text="请输入激活码...";
			text.fontSize=40;
			break;
		case Language.Spanish:
			text.text="Por favor entre el código de activación...";
			text.fontSize=30;
			break;
		case Language.German:
			text.text="Bitte geben Sie den Aktivierungscode...";
			text.fontSize=30;
			break;
		case Language.French:
			text.text="Veuillez entrer le code d'activation...";
			text.fontSize=30;
			break;
		case Language.Japanese:
			text.text="活性化コードを入力してください...";
			text.fontSize=30;
			break;
		case Language.Arabic:
			text.text="الرجاء إدخال رمز التفعيل...";
			text.fontSize=30;
			break;
		case Language.Russian:
			text.text="Пожалуйста, введите код активации...";
			text.fontSize=30;
			break;
		case Language.Thai:
			text.text="กรุณาป้อนรหัสเปิดใช้งาน...";
			text.fontSize=30;
			break;
		case Language.Portuguese:
			text.text="Por favor, digite o código de activação.";
			text.fontSize=30;
			break;
		case Language.Korean:
			text.text="살살 사이즈를 입력 해 주세요.";
			text.fontSize=30;
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
	 
	}
	/// <summary>
	/// Called with the field's current text.
	/// </summary>
	public void ReadInput(){
	// sr keeps the last text read, even when it is empty and nothing is forwarded.
	sr=fd.text;
		// Only the empty string is rejected; whitespace-only text is still forwarded.
		if(sr!=string.Empty){
			testhttp.InputStr(sr);
			TestHttp.CodeName=sr;
			TestHttp.isStart=true;
		}
	}
}
