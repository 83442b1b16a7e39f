/*
 * Drives a download prompt. OpenPanle shows the confirmation panel only when AudioAssetsFile has
 * no file named by the given index; it stores the index in the static n and sets the prompt text
 * for the current language. CloseZhezhao hides the confirmation, shows the load bar and character,
 * and hands n to DownBundleFlie.ActiveDownFile on the same object. ClosePanel hides all four
 * objects again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class LoadBar : MonoBehaviour {
	public GameObject obj;
	public GameObject sure;
	public GameObject loadbar;
	public GameObject Character;
	public Text text;

	/// <summary>
	/// Static, so the pending index is shared by every LoadBar and kept until the next OpenPanle
	/// that finds no file.
	/// </summary>
	public static int n;
	// Use this for initialization
	void Start () {
		obj.SetActive (false);
		sure.SetActive (false);
		loadbar.SetActive (false);
		Character.SetActive (false);
	}

	public void OpenPanle(int index){
		// The bare index is the file name; index 3 checks AudioAssetsFile/3, and if that file
		// exists nothing is shown.
		if (!File.Exists (Application.persistentDataPath + "/AudioAssetsFile/" + index)) {
			obj.SetActive (true);
			sure.SetActive (true);
			n = index;
			ChangeLanguage ();
		} 
	}

	public void CloseZhezhao(){
		sure.SetActive (false);
		loadbar.SetActive (true);
		Character.SetActive (true);

		// n is set only in OpenPanle; called without it, this passes the previous value, 0 at
		// startup.
		GetComponent<DownBundleFlie> ().ActiveDownFile (n);
	}
	public void ClosePanel(){
		sure.SetActive (false);
		obj.SetActive (false);
		loadbar.SetActive (false);
		Character.SetActive (false);
	}

	void ChangeLanguage(){
		// Each case sets both text and font size; a language without a case leaves the text and
		// size as they were.
		switch (FileStartCreate.language) {
		case Language.Chinese:
			text.text ="请确认在wifi环境下载，文件大小为8M";
			text.fontSize = 60;
			break;

		case Language.English:
			text.text ="Please confirm that the file size is 8M in wifi environment";
			text.fontSize = 50;
			break;
		case Language.Spanish:
			text.text ="Por favor, confirmar la wifi del medio ambiente para descargar el tamaño del archivo 8M";
			text.fontSize = 45;
			break;
		case Language.French:
			text.text ="Veuillez confirmer cette information et sera doté d’une connexion wi-fi téléchargements dans l’environnement, 8M millimètres";
			text.fontSize = 35;
			break;
		case Language.German:
			text.text ="Bitte bestätigen Sie in WLAN-Umgebung herunterladen Dateigröße beträgt 8M";
			text.fontSize = 50;
			break;
		case Language.Arabic:
			text.text ="الرجاء التأكد من تحميل في بيئة وأي فأي، 8 متر، وهو حجم الملف";
			text.fontSize = 50;
			break;
		case Language.Japanese:
			text.text ="wifi環境のダウンロード、ファイルサイズが8mであることを確認してください";
			text.fontSize = 50;
			break;
		case Language.Russian:
			text.text ="Убедитесь, что в модификации загрузить файл для окружающей среды, размер снимок скрипта виртуального пользователя";
			text.fontSize = 35;
			break;
		case Language.Portuguese:
			text.text ="Revejam a wi-fi ambiente transferir os ficheiros, o tamanho de 8 m";
			text.fontSize = 50;
			break;
		case Language.Korean:
			text.text ="wifi 환경에서 내 려 받은 것으로 확인 하세요, 서류 크기는 8M 입니다.";
			text.fontSize = 50;
			break;
		case Language.Thai:
			text.text ="กรุณาดาวน์โหลดใน WiFi ขนาด 8 เมตร";
			text.fontSize = 50;
			break;
		}
	}
}
