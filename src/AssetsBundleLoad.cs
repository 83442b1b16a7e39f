/*
 * Loads voice clips for the current teaching language and looks them up by name. AssetsBundleLoad
 * waits one second and then reads a bundle file from the persistent data folder. That file's name
 * is the language's enum number. It adds every asset in the bundle to the shared AudioLoad list,
 * tagged with that language. FindAudio serves Chinese and English clips from Resources folders and
 * every other language from that list. The static file flags and isLoading record which bundles
 * have already been read.
 */
using System;
using System.IO;
using Mono;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Runtime;
public class AudioData
{
    public LanguageGoEductaion Lang;
    public AudioClip AC;
    public AudioData(LanguageGoEductaion lang1, AudioClip Ac)
    {
        this.Lang = lang1;
        this.AC = Ac;
    }
}

public class AudioLoad 
{
    public bool isLoading = false;
    public List<AudioData> AD = new List<AudioData>();
    private static AudioLoad instance;
    /// <summary>
    /// Creates the single instance on the first call, so every caller shares one AD list.
    /// </summary>
    public static AudioLoad GetInstance()
    {
        if(instance==null)
        {
            instance = new AudioLoad();
        }
        return instance;
    }
    /// <summary>
    /// Returns null when nothing matches. For languages other than Chinese and English, a match
    /// needs both the clip name and the current language, and the first match wins.
    /// </summary>
    public AudioClip FindAudio(string AudioName)
    {
        AudioClip clip= null;
        if(FileStartCreate.languageGoEductaion == LanguageGoEductaion.bChinese)
        {
            clip = Resources.Load("Chinese/"+AudioName, typeof(AudioClip)) as AudioClip;
        }
        else if(FileStartCreate.languageGoEductaion == LanguageGoEductaion.bEnglish)
        {
            clip=Resources.Load("English/"+AudioName,typeof(AudioClip)) as AudioClip;
        }
        else
        {
            foreach(AudioData data in AD)
            {
                if(data.AC.name==AudioName && data.Lang==FileStartCreate.languageGoEductaion)
                {
                    clip = data.AC;
                    break;
                }
            }
        }
        return clip;
    }


}
public class AssetsBundleLoad : MonoBehaviour {
    /// <summary>
    /// Holds one flag per language, indexed by the enum's int value, so values 0 to 10 fit. A flag
    /// is set once that language's bundle has been read.
    /// </summary>
    public static bool[] file = new bool[11];
    string Path;
    float timer = 0;
    bool isFirst = true;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        timer += Time.deltaTime;
		// The timer adds frame time, so this fires on the first frame after one second, and
		// isFirst keeps it to a single run.
		if(timer>1 && isFirst)
        {
            isFirst = false;
            // 一开始的时候下载完毕 只执行一次
            if(!AudioLoad.GetInstance().isLoading || !file[(int)FileStartCreate.languageGoEductaion])
            StartCoroutine(ReadAllAudioFile());
        }
        
	}
    public IEnumerator ReadAllAudioFile()
    {
        // Start and end are the same index, so only the current language's bundle is read.
        for (int i = (int)FileStartCreate.languageGoEductaion; i <= (int)FileStartCreate.languageGoEductaion; i++)
        {
            if (File.Exists(Application.persistentDataPath + "/AudioAssetsFile/" + i) && !file[i])
            {
                AssetBundle bundle1 = AssetBundle.LoadFromFile(Application.persistentDataPath + "/AudioAssetsFile/" + i);
                if (bundle1 != null)
                {
                    UnityEngine.Object[] Whole = bundle1.LoadAllAssets();
                    foreach (UnityEngine.Object one in Whole)
                    {
                        AudioLoad.GetInstance().AD.Add(new AudioData((LanguageGoEductaion)i, one as AudioClip));
                    }
                }
                // Waits one fixed-update step before unloading. Unload(false) frees the bundle but
                // keeps the loaded clips that AD still holds.
                yield return new WaitForFixedUpdate();
                //通过WaitForFixedUpdate来实现，否则电脑会卡
                if (bundle1 != null)
                    bundle1.Unload(false);
                file[i] = true;
            }
        }
        // This flag is set even when no bundle file was found.
        AudioLoad.GetInstance().isLoading = true;

    }
    
}
