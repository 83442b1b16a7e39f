/*
 * Keeps, for each of seven scenes, the list of monster names placed in it. The lists are loaded at
 * Start from '?'-separated files in persistentDataPath/PrefabsData and written back in OnDestroy.
 * Start fills both the raw LoadString arrays and the editable StoreString lists. FindMonster
 * searches the arrays, while ObjMove moves a name between lists through PrefabsManage. So a move
 * made with ObjMove changes what OnDestroy saves but not what FindMonster answers until a later
 * Start reads the files again.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

public class MonsterDataPrefabs : MonoBehaviour {
    /// <summary>
    /// Raw Split results from Start, each still holding the empty string after the last '?'. For a
    /// scene without a file, the array keeps whatever value it had before Start.
    /// </summary>
    public string[] LoadStringMain;
    public string[] LoadStringHome;
    public string[] LoadStringSchool;
    public string[] LoadStringSuperMarket;
    public string[] LoadStringShengdanwu;
    public string[] LoadStringToyShop;
    public string[] LoadStringWaijing;

    /// <summary>
    /// Working lists, one per scene, that ObjMove edits and OnDestroy writes back; each pairs with
    /// the LoadString array of the same scene.
    /// </summary>
    public List<string> StoreStringMain = new List<string>();
    public List<string> StoreStringHome = new List<string>();
    public List<string> StoreStringSchool = new List<string>();
    public List<string> StoreStringSuperMaket = new List<string>();
    public List<string> StoreStringToyShop = new List<string>();
    public List<string> StoreStringShengdanwu = new List<string>();
    public List<string> StoreStringWaijing = new List<string>();


    /// <summary>
    /// Only the first line of each file is read, and it holds every name, each followed by '?'. The
    /// seven blocks differ only in file name, array and list.
    /// </summary>
    void Start () {
		
        //MainScene
        if(System.IO.File.Exists(Application.persistentDataPath + "/PrefabsData/DataPrefabsMainScene.json"))
        {
            StreamReader srFileName = new StreamReader(Application.persistentDataPath + "/PrefabsData/DataPrefabsMainScene.json");
            // A file holding only a line break reads as an empty string, which splits into one
            // empty element, so the loop adds nothing.
            string data = srFileName.ReadLine();
            srFileName.Close();
            // An empty file, where ReadLine returns null, is an empty list.
            if (data != null)
            {
                // WriterData ends each name with '?', so "A?B?" splits into A, B and an empty
                // string. Stopping at Length - 1 leaves out that last empty element.
                LoadStringMain = data.Split('?');
                for (int i = 0; i < LoadStringMain.Length-1; i++)
                {
                    StoreStringMain.Add(LoadStringMain[i]);
                }
            }
        }
        //Home
        if (System.IO.File.Exists(Application.persistentDataPath + "/PrefabsData/DataPrefabsHome.json"))
        {
            StreamReader srFileName = new StreamReader(Application.persistentDataPath + "/PrefabsData/DataPrefabsHome.json");
            string data = srFileName.ReadLine();
            srFileName.Close();
            if (data != null)
            {
                LoadStringHome = data.Split('?');
                for (int i = 0; i < LoadStringHome.Length-1; i++)
                {
                    StoreStringHome.Add(LoadStringHome[i]);
                }
            }
        }
        //School
        if (System.IO.File.Exists(Application.persistentDataPath + "/PrefabsData/DataPrefabsSchool.json"))
        {
            StreamReader srFileName = new StreamReader(Application.persistentDataPath + "/PrefabsData/DataPrefabsSchool.json");
            string data = srFileName.ReadLine();
            srFileName.Close();
            if (data != null)
            {
                LoadStringSchool = data.Split('?');
                for (int i = 0; i < LoadStringSchool.Length-1; i++)
                {
                    StoreStringSchool.Add(LoadStringSchool[i]);
                }
            }
        }
        //SuperMarket
        if (System.IO.File.Exists(Application.persistentDataPath + "/PrefabsData/DataPrefabsSuperMarket.json"))
        {
            StreamReader srFileName = new StreamReader(Application.persistentDataPath + "/PrefabsData/DataPrefabsSuperMarket.json");
            string data = srFileName.ReadLine();
            srFileName.Close();
            if (data != null)
            {
                LoadStringSuperMarket = data.Split('?');
                for (int i = 0; i < LoadStringSuperMarket.Length-1; i++)
                {
                    StoreStringSuperMaket.Add(LoadStringSuperMarket[i]);
                }
            }
        }
        //ToyShop
        if (System.IO.File.Exists(Application.persistentDataPath + "/PrefabsData/DataPrefabsToyShop.json"))
        {
            StreamReader srFileName = new StreamReader(Application.persistentDataPath + "/PrefabsData/DataPrefabsToyShop.json");
            string data = srFileName.ReadLine();
            srFileName.Close();
            if (data != null)
            {
                LoadStringToyShop = data.Split('?');
                for (int i = 0; i < LoadStringToyShop.Length-1; i++)
                {
                    StoreStringToyShop.Add(LoadStringToyShop[i]);
                }
            }
        }
        //Shengdnawu
        if (System.IO.File.Exists(Application.persistentDataPath + "/PrefabsData/DataPrefabsShengdanwu.json"))
        {
            StreamReader srFileName = new StreamReader(Application.persistentDataPath + "/PrefabsData/DataPrefabsShengdanwu.json");
            string data = srFileName.ReadLine();
            srFileName.Close();
            if (data != null)
            {
                LoadStringShengdanwu = data.Split('?');
                for (int i = 0; i < LoadStringShengdanwu.Length-1; i++)
                {
                    StoreStringShengdanwu.Add(LoadStringShengdanwu[i]);
                }
            }
        }
        //Waijing
        if (System.IO.File.Exists(Application.persistentDataPath + "/PrefabsData/DataPrefabsWaijing.json"))
        {
            StreamReader srFileName = new StreamReader(Application.persistentDataPath + "/PrefabsData/DataPrefabsWaijing.json");
            string data = srFileName.ReadLine();
            srFileName.Close();
            if (data != null)
            {
                LoadStringWaijing = data.Split('?');
                for (int i = 0; i < LoadStringWaijing.Length-1; i++)
                {
                    StoreStringWaijing.Add(LoadStringWaijing[i]);
                }
            }
        }
    }
	
	void Update () {
		
	}
    /// <summary>
    /// Returns the first scene whose array holds MonsName, checked in the order Main, Home, School,
    /// SuperMarket, Shengdanwu, ToyShop, Waijing, so a name in two lists reports the earlier one.
    /// Each loop stops at Length - 1, skipping the last element, which Start's Split leaves empty.
    /// No match gives SceneType.Error.
    /// </summary>
    public SceneType FindMonster(string MonsName)
    {
        for (int i = 0; i < LoadStringMain.Length-1; i++)
        {
            if (LoadStringMain[i] == MonsName)
            {
                return SceneType.MainScene;
            }
        }
        for (int i = 0; i < LoadStringHome.Length-1; i++)
        {
            if (LoadStringHome[i] == MonsName)
            {
                return SceneType.Home;
            }
        }
        for (int i = 0; i < LoadStringSchool.Length-1; i++)
        {
            if (LoadStringSchool[i] == MonsName)
            {
                return SceneType.School;
            }
        }
        for (int i = 0; i < LoadStringSuperMarket.Length-1; i++)
        {
            if(LoadStringSuperMarket[i] == MonsName)
            {
                return SceneType.SuperMarket;
            }
        }
        for (int i = 0; i < LoadStringShengdanwu.Length - 1; i++)
        {
            if(LoadStringShengdanwu[i]==MonsName)
            {
                return SceneType.Shengdanwu;
            }
        }
        for (int i = 0; i < LoadStringToyShop.Length - 1; i++)
        {
            if(LoadStringToyShop[i]==MonsName)
            {
                return SceneType.ToyShop;
            }
        }
        for (int i = 0; i < LoadStringWaijing.Length-1; i++)
        {
            if(LoadStringWaijing[i]==MonsName)
            {
                return SceneType.waijing;
            }
        }
        return SceneType.Error;
    }
    /// <summary>
    /// Calls PrefabsManage.RemoveString on the list for ST1 and then PrefabsManage.AddString on the
    /// list for ST2. A SceneType with no case here, such as Error, skips that half, so a monster
    /// that was not found only gets the add call.
    /// </summary>
    public void ObjMove(SceneType ST1,SceneType ST2,string name, bool LoadDataPos = false)
    {
        switch (ST1)
        {
            case SceneType.MainScene:
                {
                        PrefabsManage.RemoveString(name, StoreStringMain);
                    break;
                }
            case SceneType.Home:
                {
                        PrefabsManage.RemoveString(name, StoreStringHome);
                    break;
                }
            case SceneType.School:
                {
                        PrefabsManage.RemoveString(name, StoreStringSchool);
                    break;
                }
            case SceneType.SuperMarket:
                {
                        PrefabsManage.RemoveString(name, StoreStringSuperMaket);
                    break;
                }
            case SceneType.ToyShop:
                {
                        PrefabsManage.RemoveString(name, StoreStringToyShop);
                    break;
                }
            case SceneType.Shengdanwu:
                {
                        PrefabsManage.RemoveString(name, StoreStringShengdanwu);
                    break;
                }
            case SceneType.waijing:
                {
                        PrefabsManage.RemoveString(name, StoreStringWaijing);
                    break;
                }
            default:
                break;
        }
        // The add call runs whatever the remove did, and with ST1 equal to ST2 both calls go to
        // the same list.
        switch (ST2)
        {
            case SceneType.MainScene:
                {
                        PrefabsManage.AddString(name, StoreStringMain);
                    break;
                }
            case SceneType.Home:
                {
                        PrefabsManage.AddString(name, StoreStringHome);
                    break;
                }
            case SceneType.School:
                {
                        PrefabsManage.AddString(name, StoreStringSchool);
                    break;
                }
            case SceneType.SuperMarket:
                {
                        PrefabsManage.AddString(name, StoreStringSuperMaket);
                    break;
                }
            case SceneType.ToyShop:
                {
                        PrefabsManage.AddString(name, StoreStringToyShop);
                    break;
                }
            case SceneType.Shengdanwu:
                {
                        PrefabsManage.AddString(name, StoreStringShengdanwu);
                    break;
                }
            case SceneType.waijing:
                {
                        PrefabsManage.AddString(name, StoreStringWaijing);
                    break;
                }
            default:
                break;
        }
    }

    /// <summary>
    /// Saves all seven lists, so changes made by ObjMove during this scene reach the files only
    /// when this object is destroyed.
    /// </summary>
    void OnDestroy()
    {
        WriterData("MainScene",StoreStringMain);
        WriterData("Home", StoreStringHome);
        WriterData("School", StoreStringSchool);
        WriterData("SuperMarket", StoreStringSuperMaket);
        WriterData("ToyShop", StoreStringToyShop);
        WriterData("Shengdanwu", StoreStringShengdanwu);
        WriterData("Waijing", StoreStringWaijing);
    }
    /// <summary>
    /// Writes each name followed by '?' into DataPrefabs&lt;names&gt;.json, the format Start reads
    /// back. The first entry opens the file with append false, which truncates it, and later
    /// entries append; for example, ["A","B"] leaves "A?B?".
    /// </summary>
    public void WriterData(string names,List<string> str)
    {
        // An empty list empties the file, so the previous contents do not come back.
        if (str.Count == 0)
        {
            StreamWriter sWriter = new StreamWriter(Application.persistentDataPath + "/PrefabsData/DataPrefabs" + names + ".json", false);
            sWriter.Close();
        }
        for (int i = 0; i < str.Count; i++)
        {
            if (i == 0)
            {
                StreamWriter sWriter = new StreamWriter(Application.persistentDataPath + "/PrefabsData/DataPrefabs" + names + ".json", false);
                sWriter.Write(str[i] + '?');
                sWriter.Close();
            }
            else
            {
                StreamWriter sWriter = new StreamWriter(Application.persistentDataPath + "/PrefabsData/DataPrefabs" + names + ".json", true);
                sWriter.Write(str[i] + '?');
                sWriter.Close();
            }
        }
    }
}
