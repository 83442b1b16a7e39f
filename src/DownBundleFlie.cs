/*
 * Downloads the audio bundle for a language number and saves it where AssetsBundleLoad reads it,
 * while moving a progress bar. Without network access, ActiveDownFile shows the AllCodeObj prefab
 * under the Canvas and closes the LoadBar panel. Otherwise LoadBundleFile picks the Apple or
 * Android path and sets the localized text prefix through ChangeLanguage. It downloads only when
 * the file is missing. On success it writes the bytes and clears isLoading; on error the teaching
 * language falls back to Chinese.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
 
public class DownBundleFlie : MonoBehaviour {
    public GameObject AllCodeObj;
    float LoadPro = 0;
    public RectTransform bar;
    public RectTransform Character;
    public Text text;
    float Posx1 = 0;
    float Posx2 = 0;
    /// <summary>
    /// This value is replaced in LoadBundleFile before it is used.
    /// </summary>
    string URL = ServerAddress.Url + "/Android/0";
    string str = string.Empty;
    public void ActiveDownFile(int n)
    {
        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            GameObject tempGo1=GameObject.Instantiate(AllCodeObj, GameObject.Find("Canvas").transform);
            tempGo1.transform.localScale = Vector3.one;
            GetComponent<LoadBar>().ClosePanel();
            return;
        }
        StartCoroutine(LoadBundleFile(n));   
      
    }
    public IEnumerator LoadBundleFile(int n)
    {
        if (Application.platform != RuntimePlatform.IPhonePlayer)
        {
            URL = ServerAddress.Url + "/Android/" + n;
        }
        else
        {

            URL = ServerAddress.Url + "/Apple/" + n;
        }
        ChangeLanguage();
        if (!File.Exists(Application.persistentDataPath + "/AudioAssetsFile/" + n))
        {
            WWW www = new WWW(URL);
            while (!www.isDone)
            {
                LoadPro = www.progress;
                // Progress runs from 0 to 1, so the bar slides from -1280 to 0 and the character
                // from -600 to 680. At 0.5 the bar sits at -640, the character at 40, and the text
                // ends in 50%.
                Posx1 = -1280 + 1280 * LoadPro;
                Posx2 = -600 + 1280 * LoadPro;
                text.text = str + (int)(LoadPro * 100) + "%";
                bar.localPosition = new Vector3(Posx1, bar.localPosition.y, bar.localPosition.z);
                Character.localPosition = new Vector3(Posx2, Character.localPosition.y, Character.localPosition.z);
                // Yielding a non-null value waits one frame, so the bar and text redraw on every
                // frame.
                yield return 1;
            }
            yield return www;
            if (www.error != null)
            {
                Debug.Log(www.error);
                FileStartCreate.languageGoEductaion = LanguageGoEductaion.bChinese;
                GetComponent<LoadBar>().ClosePanel();
            
            }
            else
            {
                // WriteAllBytes needs the AudioAssetsFile folder to exist already. The file name n
                // matches the name ReadAllAudioFile looks for.
                File.WriteAllBytes(Application.persistentDataPath + "/AudioAssetsFile/" + n, www.bytes);
                GetComponent<LoadBar>().ClosePanel();
                // Clears the flag that ReadAllAudioFile sets after reading, marking this bundle as
                // not yet read.
                AudioLoad.GetInstance().isLoading = false;
            }
        }
    }
    public void ChangeLanguage()
    {
        // A language with no case keeps the previous str, which starts out empty.
        switch (FileStartCreate.language)
        {
            case Language.Chinese: str = "正在下载文件:"; break;
            case Language.English: str = "Download file:"; break;
            case Language.Spanish: str = "Está la descarga de archivos:"; break;
            case Language.French: str = "Téléchargements de documents en:"; break;
            case Language.German: str = "Herunterladen von Dateien:"; break; 
            case Language.Arabic: str = "تحميل الملفات:"; break;
            case Language.Japanese: str = "書類をダウンロードしています:"; break;
            case Language.Russian: str = "Загрузите файл в:"; break;
            case Language.Portuguese: str = "A descarregar ficheiros:"; break;
            case Language.Korean: str = "파일을 내 려 받고 있다:"; break;
            case Language.Thai: str = "ดาวน์โหลดไฟล์:"; break;
        }
    }
}
