/*
 * Runs once at startup to prepare persistent storage, then loads the Login scene. Start fills
 * ProductName, settles the language, and creates the data folders. It splits each of the seven
 * TextAssets on '?' and writes the pieces to PrefabsData/DataPrefabs<name>.json, then empties
 * item_json and Obj_json. The static bGoEductaion, language and languageGoEductaion fields are
 * shared settings read elsewhere, as LoadBar does. LoadData fills them from StoreData.json and
 * StoreData writes them back when this component is destroyed; that file holds one line of three
 * '?'-separated fields.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using UnityEngine.SceneManagement;


public class FileStartCreate : MonoBehaviour {

	public TextAsset TA1;
	public TextAsset TA2;
	public TextAsset TA3;
	public TextAsset TA4;
	public TextAsset TA5;
	public TextAsset TA6;
	public TextAsset TA7;

	string[] LoadStrMain;
	string[] LoadStrHome;
	string[] LoadStrSchool;
	string[] LoadStrSuperMarket;
	string[] LoadStrToyShop;
	string[] LoadStrShengdanwu;
	string[] LoadStrWaijing;


	List<string> StoreStrMain = new List<string> ();
	List<string> StoreStrHome = new List<string> ();
	List<string> StoreStrSchool = new List<string> ();
	List<string> StoreStrSuperMaket = new List<string> ();
	List<string> StoreStrToyShop = new List<string> ();
	List<string> StoreStrShengdanwu = new List<string> ();
	List<string> StoreStrWaijing = new List<string> ();

	/// <summary>
	/// Shared settings; these initial values hold until SelectLanguage or LoadData overwrites them.
	/// </summary>
	public static bool bGoEductaion=true;

	public static Language language=Language.Chinese;
	public static LanguageGoEductaion languageGoEductaion=LanguageGoEductaion.bChinese;
	public static int languageCount=10;


	/// <summary>
	/// Static, so its entries persist across scene loads.
	/// </summary>
	public static List<string> ProductName = new List<string>();

	void Start () {
		ProductName.Add ("怪兽小镇");
		ProductName.Add ("怪兽小镇MTB");
		ProductName.Add ("怪兽小镇C");

		// SelectLanguage runs before LoadData, so a saved setting in StoreData.json overrides the
		// system-language choice.
		SelectLanguage ();
		LoadData ();

		// Folders here are created only when missing, so their contents survive restarts.
		if (!Directory.Exists(Application.persistentDataPath + "/character_json")) {  
			Directory.CreateDirectory(Application.persistentDataPath + "/character_json");  
		} 

		if (!Directory.Exists(Application.persistentDataPath + "/_pic")) {  
			Directory.CreateDirectory(Application.persistentDataPath + "/_pic");  
		} 
		if (!Directory.Exists(Application.persistentDataPath + "/PrefabsData")) {  
			Directory.CreateDirectory(Application.persistentDataPath + "/PrefabsData");  
		} 	
		if (!Directory.Exists(Application.persistentDataPath + "/PrefabsData")) {  
			Directory.CreateDirectory(Application.persistentDataPath + "/PrefabsData");  
		} 	
		if (!Directory.Exists(Application.persistentDataPath + "/AudioAssetsFile")) {  
			Directory.CreateDirectory(Application.persistentDataPath + "/AudioAssetsFile");  
		} 	


		string allStr = TA1.text;
		// Pieces before the last '?' are kept, and the text after the final '?' is dropped. For
		// example, "a?b?" splits to a, b and "", storing a and b, while "a?b" stores only a.
		LoadStrMain = allStr.Split('?');
		for (int i=0; i<LoadStrMain.Length-1; i++) {
			
			StoreStrMain.Add (LoadStrMain [i]);
		}
					
			allStr = TA2.text;
			LoadStrHome = allStr.Split('?');
			for(int i=0;i<LoadStrHome.Length-1;i++) {
			StoreStrHome.Add (LoadStrHome [i]);
			}

			allStr = TA3.text;
			LoadStrSchool = allStr.Split('?');
			for(int i=0;i<LoadStrSchool.Length-1;i++) {
				StoreStrSchool.Add (LoadStrSchool [i]);
			}

			allStr = TA4.text;
			LoadStrSuperMarket = allStr.Split('?');
			for(int i=0;i<LoadStrSuperMarket.Length-1;i++) {
				StoreStrSuperMaket.Add (LoadStrSuperMarket [i]);
			}

			allStr = TA5.text;
			LoadStrToyShop = allStr.Split('?');
			for(int i=0;i<LoadStrToyShop.Length-1;i++) {
				StoreStrToyShop.Add (LoadStrToyShop [i]);
			}


			allStr = TA6.text;
			LoadStrShengdanwu = allStr.Split('?');
			for(int i=0;i<LoadStrShengdanwu.Length-1;i++) {
			StoreStrShengdanwu.Add (LoadStrShengdanwu [i]);
			}

			allStr = TA7.text;
			LoadStrWaijing = allStr.Split('?');
			for(int i=0;i<LoadStrWaijing.Length-1;i++) {
				StoreStrWaijing.Add (LoadStrWaijing [i]);
			}
		// Each list becomes PrefabsData/DataPrefabs<name>.json, replacing any previous file.
		StartWriterData("MainScene",StoreStrMain);
		StartWriterData("Home",StoreStrHome);
		StartWriterData("School",StoreStrSchool);
		StartWriterData("SuperMarket",StoreStrSuperMaket);
		StartWriterData("ToyShop",StoreStrToyShop);
		StartWriterData("Shengdanwu",StoreStrShengdanwu);
		StartWriterData("Waijing",StoreStrWaijing);
		// item_json and Obj_json are deleted with their contents and recreated on every start;
		// shengdanshu_json is only created when missing and keeps its files.
		if (System.IO.Directory.Exists (Application.persistentDataPath + "/item_json")) {

			System.IO.Directory.Delete (Application.persistentDataPath + "/item_json", true);
			System.IO.Directory.CreateDirectory (Application.persistentDataPath + "/item_json");
		} else {
			System.IO.Directory.CreateDirectory (Application.persistentDataPath + "/item_json");
		}

		if (System.IO.Directory.Exists (Application.persistentDataPath + "/Obj_json")) {

			System.IO.Directory.Delete (Application.persistentDataPath + "/Obj_json", true);
			System.IO.Directory.CreateDirectory (Application.persistentDataPath + "/Obj_json");
		} else {
			System.IO.Directory.CreateDirectory (Application.persistentDataPath + "/Obj_json");
		}


		if (System.IO.Directory.Exists (Application.persistentDataPath + "/shengdanshu_json")) {
		} else {
			System.IO.Directory.CreateDirectory (Application.persistentDataPath + "/shengdanshu_json");
		}

		// Every file step above is synchronous, so all writes are finished before Login loads.
		SceneManager.LoadScene ("Login");
	}

	/// <summary>
	/// Writes each string followed by '?', so the file splits back the same way Start split the
	/// asset. The first write opens with append false, truncating old content, and later writes
	/// reopen in append mode; an empty list still leaves an empty file.
	/// </summary>
	public void StartWriterData(string names,List<string> str){
		if (str.Count == 0) {
			StreamWriter sw = new StreamWriter (Application.persistentDataPath + "/PrefabsData/DataPrefabs"+names+".json", false);
			sw.Close ();
		}
		for(int i=0;i<str.Count;i++){
			if (i == 0) {
				StreamWriter sw = new StreamWriter (Application.persistentDataPath + "/PrefabsData/DataPrefabs"+names+".json", false);
				sw.Write (str [i] + "?");
				sw.Close ();
			} else {
				StreamWriter sw = new StreamWriter (Application.persistentDataPath + "/PrefabsData/DataPrefabs"+names+".json", true);
				sw.Write (str [i] + "?");
				sw.Close ();
			}
		}
				

	}


	/// <summary>
	/// Saves the current settings whenever this component is destroyed.
	/// </summary>
	void OnDestroy(){
		StoreData ();

	}

	public void SelectLanguage(){
		// Runs only when SelectLanguage.json is absent; the empty file created here makes later
		// launches skip the system-language check.
		if (!File.Exists (Application.persistentDataPath + "/SelectLanguage.json")) {
			StreamWriter sw = new StreamWriter (Application.persistentDataPath + "/SelectLanguage.json");
			sw.Close ();
			switch(Application.systemLanguage)
			{
			case SystemLanguage.ChineseSimplified :
			case SystemLanguage.Chinese:
				language=Language.Chinese;
				break;
			// Traditional Chinese and Unknown map to English, and a system language with no case
			// leaves language unchanged.
			case SystemLanguage.ChineseTraditional:
			case SystemLanguage.Unknown:
			case SystemLanguage.English:
				language=Language.English;
				break;
			case SystemLanguage.Spanish :
				language=Language.Spanish;
				break;
			case SystemLanguage.German :
				language=Language.German;
				break;
			case SystemLanguage.French :
				language=Language.French;
				break;
			case SystemLanguage.Arabic :
				language=Language.Arabic;
				break;
			case SystemLanguage.Japanese :
				language=Language.Japanese;
				break;
			case SystemLanguage.Russian :
				language=Language.Russian;
				break;
			case SystemLanguage.Portuguese  :
				language=Language.Portuguese;
				break;
			case SystemLanguage.Korean   :
				language=Language.Korean;
				break;
			case SystemLanguage. Thai   :
				language=Language.Thai;
				break;


			}
		}
	}

	public static void LoadData(){
		if (System.IO.File.Exists (Application.persistentDataPath + "/StoreData.json")) {
			StreamReader sr = new StreamReader (Application.persistentDataPath + "/StoreData.json");
			// Only the first line is read, and it must hold at least three '?'-separated fields.
			// For example, "true?1?0" gives bGoEductaion true, language Chinese and
			// languageGoEductaion bEnglish.
			string str = sr.ReadLine ();
			sr.Close ();
			string[] strset = new string[3];
			strset = str.Split ('?');
			// Any value other than exactly "true" counts as false.
			if (strset [0] == "true") {
				bGoEductaion = true;
			} else {
				bGoEductaion = false;
			}
			// Codes 0–10 use the same numbering that StoreData writes, so a save and load keep the
			// value; an unrecognised code leaves the setting unchanged.
			switch (strset [1]) {
			case "0":
				language = Language.English;
				break;
			case "1":
				language = Language.Chinese;
				break;
			case "2":
				language = Language.Spanish;
				break;
			case "3":
				language = Language.German;
				break;
			case "4":
				language = Language.French;
				break;
			case "5":
				language = Language.Arabic;
				break;
			case "6":
				language = Language.Japanese;
				break;
			case "7":
				language = Language.Russian;
				break;
			case "8":
				language = Language.Portuguese;
				break;
			case "9":
				language = Language.Korean;
				break;
			case "10":
				language = Language.Thai;
				break;
			}
			switch (strset [2]) {
			case "0":
				languageGoEductaion = LanguageGoEductaion.bEnglish;
				break;
			case "1":
				languageGoEductaion = LanguageGoEductaion.bChinese;
				break;
			case "2":
				languageGoEductaion = LanguageGoEductaion.bSpanish;
				break;
			case "3":
				languageGoEductaion = LanguageGoEductaion.bGerman;
				break;
			case "4":
				languageGoEductaion = LanguageGoEductaion.bFrench;
				break;
			case "5":
				languageGoEductaion = LanguageGoEductaion.bArabic;
				break;
			case "6":
				languageGoEductaion = LanguageGoEductaion.bJapanese;
				break;
			case "7":
				languageGoEductaion = LanguageGoEductaion.bRussion;
				break;
			case "8":
				languageGoEductaion = LanguageGoEductaion.bPortuguese;
				break;
			case "9":
				languageGoEductaion = LanguageGoEductaion.bKorean;
				break;
			case "10":
				languageGoEductaion = LanguageGoEductaion.bThai;
				break;
			}

		}


	}

	public static void StoreData(){
		// Overwrites StoreData.json with the line LoadData parses. For example, Spanish with
		// bKorean and the flag off gives "false?2?9".
		StreamWriter sw = new StreamWriter (Application.persistentDataPath + "/StoreData.json",false);
		string str;
		if (bGoEductaion == true) {
			str = "true?";
		} else {
			str = "false?";

		}
		switch (language) {
		case Language.English:
			str += "0?";
			break;
		case Language.Chinese:
			str += "1?";
			break;
		case Language.Spanish:
			str += "2?";
			break;
		case Language.German:
			str += "3?";
			break;
		case Language.French:
			str += "4?";
			break;
		case Language.Arabic:
			str += "5?";
			break;
		case Language.Japanese:
			str += "6?";
			break;
		case Language.Russian:
			str += "7?";
			break;
		case Language.Portuguese:
			str += "8?";
			break;
		case Language.Korean:
			str += "9?";
			break;
		case Language.Thai:
			str += "10?";
			break;
		}
		// The last field has no trailing '?', so Split yields exactly three parts.
		switch (languageGoEductaion) {
		case LanguageGoEductaion.bEnglish:
			str += "0";
			break;
		case LanguageGoEductaion.bChinese:
			str += "1";
			break;
		case LanguageGoEductaion.bSpanish:
			str += "2";
			break;
		case LanguageGoEductaion.bGerman:
			str += "3";
			break;
		case LanguageGoEductaion.bFrench:
			str += "4";
			break;
		case LanguageGoEductaion.bArabic:
			str += "5";
			break;
		case LanguageGoEductaion.bJapanese:
			str += "6";
			break;
		case LanguageGoEductaion.bRussion:
			str += "7";
			break;
		case LanguageGoEductaion.bPortuguese:
			str += "8";
			break;
		case LanguageGoEductaion.bKorean:
			str += "9";
			break;
		case LanguageGoEductaion.bThai:
			str += "10";
			break;
		}

		sw.Write (str);
		sw.Close ();
	
	}






}
