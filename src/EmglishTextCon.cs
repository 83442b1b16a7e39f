/*
 * Shows a "no network connection" message in the current FileStartCreate.language on this object's
 * Text. It is set once in Start, so a later change of language does not update it. A language
 * missing from the switch leaves the Text as it was.
 */
using UnityEngine;
using UnityEngine.UI;

public class EmglishTextCon : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // The Text component must be on this object, or GetComponent returns null and the
        // assignment throws.
        switch (FileStartCreate.language)
        {
            // English is the only case that uses font size 40; every other listed language uses
            // 60.
            case Language.English:
                GetComponent<Text>().text = "Can not connect to internet,please checkout your network ";
                GetComponent<Text>().fontSize = 40;
                break;
            case Language.Chinese:
                GetComponent<Text>().text = "请开启网络连接";
                GetComponent<Text>().fontSize = 60;
                break;
            case Language.Spanish:
                GetComponent<Text>().text = "Inicie la conexión de red";
                GetComponent<Text>().fontSize = 60;
                break;
            case Language.German:
                GetComponent<Text>().text = "Bitte schalten Sie die Netzwerkverbindung ein";
                GetComponent<Text>().fontSize = 60;
                break;
            case Language.French:
                GetComponent<Text>().text = "Veuillez activer la connexion au re seau";
                GetComponent<Text>().fontSize = 60;
                break;
            case Language.Japanese:
                GetComponent<Text>().text = "ネットワーク接続を開けてください。";
                GetComponent<Text>().fontSize = 60;
                break;
            case Language.Arabic:
                GetComponent<Text>().text = "الرجاء فتح اتصال شبكة الاتصال";
                GetComponent<Text>().fontSize = 60;
                break;
            case Language.Russian:
                GetComponent<Text>().text = "Пожалуйста, открытие подключения к сети";
                GetComponent<Text>().fontSize = 60;
                break;
            case Language.Thai:
                GetComponent<Text>().text = "กรุณาเปิดการเชื่อมต่อเครือข่าย";
                GetComponent<Text>().fontSize = 60;
                break;
            case Language.Portuguese:
                GetComponent<Text>().text = "Por favor, abre uma ligação de rede";
                GetComponent<Text>().fontSize = 60;
                break;
            case Language.Korean:
                GetComponent<Text>().text = "인터넷 접속을 열어 주십시오.";
                GetComponent<Text>().fontSize = 60;
                break;
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
