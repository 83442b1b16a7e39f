using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using System.Runtime.CompilerServices;

/// <summary>
/// Collects the CharacterInfo entries whose ID equals IDs and sets which audio name each one plays
/// for the current education language.
/// </summary>
public class CharactObjectGet : MonoBehaviour {

    public string IDs;
    public CharacterInfo[] PlayLoadInfo = new CharacterInfo[3];
    private string[] storeName = new string[15];

    /// <summary>
    /// The records are shared by every character with the same ID and 发音文件 is overwritten in
    /// them, so each record's own file name is kept here the first time it is seen.
    /// </summary>
    static ConditionalWeakTable<CharacterInfo, string> fileNames = new ConditionalWeakTable<CharacterInfo, string>();

	// Use this for initialization
	void Start () {
        int a = 0;
        // PlayLoadInfo holds three entries, so each ID may match at most three CharacterInfo rows.
        foreach (CharacterInfo co in GameObject.Find("Datas/Character").GetComponent<InfoGet>().CharacterInfos)
        {
            if (co.ID == IDs)
            {
                PlayLoadInfo[a] = co;
                ++a;
            }
        }
        StoreAudioName();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void StoreAudioName()
    {
        int a = 0;
        // storeName keeps three groups of three slots: 0-2 for 发音文件, 3-5 for 中文 and 6-8 for 序号.
        // For example, the second entry's 中文 goes to slot 4.
        foreach (CharacterInfo entry in this.PlayLoadInfo) {
            this.storeName[a] = fileNames.GetValue(entry, info => info.发音文件);
            this.storeName[a + 3] = entry.中文;
            this.storeName[a + 6] = entry.序号;
            ++a;
        }
        // English keeps the original file name, Chinese uses 中文 and every other listed language
        // uses 序号. Unlisted values leave 发音文件 unchanged.
        switch (FileStartCreate.languageGoEductaion) {
            case LanguageGoEductaion.bEnglish:
                for (int i = 0; i < 3; ++i) { this.PlayLoadInfo[i].发音文件 = this.storeName[i]; }
                break;
            case LanguageGoEductaion.bChinese:
                for (int i = 0; i < 3; ++i) { this.PlayLoadInfo[i].发音文件 = this.storeName[i + 3]; }
                break;
            case LanguageGoEductaion.bSpanish:
            case LanguageGoEductaion.bGerman:
            case LanguageGoEductaion.bFrench:
            case LanguageGoEductaion.bArabic:
            case LanguageGoEductaion.bJapanese:
            case LanguageGoEductaion.bRussion:
            case LanguageGoEductaion.bPortuguese:
            case LanguageGoEductaion.bKorean:
            case LanguageGoEductaion.bThai:
                for (int i = 0; i < 3; ++i) { this.PlayLoadInfo[i].发音文件 = this.storeName[i + 6]; }
                break;
        }
    }
}
