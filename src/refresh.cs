/*
 * Resets persistent data to its defaults. refresh_ empties the character_json, _pic and item_json
 * folders where they exist and makes sure PrefabsData exists. It then splits four TextAssets on
 * '?' and has StartWriterData write each to PrefabsData/DataPrefabs<name>.json. The lists are
 * cleared first, so repeated calls don't pile up entries, and each written file keeps the source's
 * '?'-terminated layout.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using UnityEngine.SceneManagement;

public class refresh : MonoBehaviour {

    /// <summary>
    /// TA1 to TA4 feed MainScene, Home, School and SuperMarket, in that order.
    /// </summary>
    public TextAsset TA1;
    public TextAsset TA2;
    public TextAsset TA3;
    public TextAsset TA4;

    string[] LoadStrMain;
    string[] LoadStrHome;
    string[] LoadStrSchool;
    string[] LoadStrSuperMarket;


    List<string> StoreStrMain = new List<string>();
    List<string> StoreStrHome = new List<string>();
    List<string> StoreStrSchool = new List<string>();
    List<string> StoreStrSuperMaket = new List<string>();

    public void refresh_()
    {
        // 把原先的删除  预设的重新建立
        if (Directory.Exists(Application.persistentDataPath + "/character_json") == true)
        {
            // A recursive delete followed by a create empties the folder. A folder that doesn't
            // exist is not created here, unlike PrefabsData.
            Directory.Delete(Application.persistentDataPath + "/character_json", true);
            Directory.CreateDirectory(Application.persistentDataPath + "/character_json");
        }
        if (Directory.Exists(Application.persistentDataPath + "/_pic") == true)
        {
            Directory.Delete(Application.persistentDataPath + "/_pic", true);
            Directory.CreateDirectory(Application.persistentDataPath + "/_pic");
        }
        if (Directory.Exists(Application.persistentDataPath + "/item_json") == true)
        {
            Directory.Delete(Application.persistentDataPath + "/item_json", true);
            Directory.CreateDirectory(Application.persistentDataPath + "/item_json");
        }
        // PrefabsData is only ensured, never deleted, because StartWriterData writes into it and
        // StreamWriter throws if the folder is missing.
        if (Directory.Exists(Application.persistentDataPath + "/PrefabsData") == false)
        {
            Directory.CreateDirectory(Application.persistentDataPath + "/PrefabsData");
        }

        //MainScene中的 读取
        StoreStrMain.Clear();
        StoreStrHome.Clear();
        StoreStrSchool.Clear();
        StoreStrSuperMaket.Clear();
        string Text1 = TA1.text;
        LoadStrMain = Text1.Split('?');
        // The loop stops before the last piece, which drops any text after the final '?'. "a?b?"
        // keeps "a" and "b", while "a?b" keeps only "a".
        for (int i = 0; i < LoadStrMain.Length - 1; i++)
        {
          StoreStrMain.Add(LoadStrMain[i]);
        }


        string Text2 = TA2.text;
        LoadStrHome = Text2.Split('?');
        for (int j = 0; j < LoadStrHome.Length - 1; j++)
        {
            StoreStrHome.Add(LoadStrHome[j]);
        }


        string Text3 = TA3.text;
        LoadStrSchool = Text3.Split('?');
        for (int n = 0; n < LoadStrSchool.Length - 1; n++)
        {
            StoreStrSchool.Add(LoadStrSchool[n]);
        }

        string Text4 = TA4.text;
        LoadStrSuperMarket = Text4.Split('?');
        for (int m = 0; m < LoadStrSuperMarket.Length - 1; m++)
        {
            StoreStrSuperMaket.Add(LoadStrSuperMarket[m]);
        }

        //创建本地持久化数据

        //MainScene 
        StartWriterData("MainScene", StoreStrMain);
        StartWriterData("Home", StoreStrHome);
        StartWriterData("School", StoreStrSchool);
        StartWriterData("SuperMarket", StoreStrSuperMaket);





    }

    //将数据存储到持久化的文件夹中  主要是存储物品的信息和角色的信息
    public void StartWriterData(string names, List<string> str)
    {
        // An empty list still creates or truncates the file, so it ends up empty rather than
        // holding old data.
        if (str.Count == 0)
        {
            StreamWriter sw = new StreamWriter(Application.persistentDataPath + "/PrefabsData/DataPrefabs" + names + ".json", false);
            sw.Close();
        }

        // The first entry opens with append false, which overwrites the file; later entries reopen
        // it in append mode. Each entry gets its '?' back, so ["a","b"] produces "a?b?".
        for (int i = 0; i < str.Count; i++)
        {
            if (i == 0)
            {
                StreamWriter sw = new StreamWriter(Application.persistentDataPath + "/PrefabsData/DataPrefabs" + names + ".json", false);
                sw.Write(str[i] + "?");
                sw.Close();
            }
            else
            {
                StreamWriter sw = new StreamWriter(Application.persistentDataPath + "/PrefabsData/DataPrefabs" + names + ".json", true);
                sw.Write(str[i] + "?");
                sw.Close();
            }
        }
    }
}
