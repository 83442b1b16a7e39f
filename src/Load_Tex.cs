/*
 * Leaves the AR view and loads the next scene, carrying the SceneData of the Scene_change on the
 * same object across the load. getBack first re-applies textures for slots already marked in
 * isGet. It then picks the target from sd: a house DataName sends the player to Waijing or
 * MainScene, and otherwise the SceneType st chooses the scene. For st MainScene, FindScene looks
 * the monster up in MonsterDataPrefabs, deletes its item json, moves it into the list of the scene
 * it returns to and loads that scene. Each branch that loads a scene first sets sd's scene name
 * and stores a copy in ARMainData.sd.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.IO;

public class Load_Tex : MonoBehaviour
{
    public MonsterDataPrefabs MD;
    public SceneType st;
    /// <summary>
    /// Number of isGet entries getBack checks. isGet needs at least num entries and ARChar at least
    /// num + 1.
    /// </summary>
    public float num;
    void Update()
    {
    }
    //不进行小怪，直接返回场景
    public void getBack()
    {
        System.GC.Collect();        
        for (int i = 0; i < num; i++)
        {
            // isGet[i] belongs to ARChar[i + 1], the same offset ActiveAR uses when it sets
            // isGet[Num - 1] for ARChar[Num]. For example, isGet[0] restores slot 1.
            if (GetComponent<Scene_change>().isGet[i])
            {
                Debug.Log(true);
                //将之前的贴图重新放出来
                GetComponent<Scene_change>().ARChar[i+1].GetComponent<MyGetTexture_1>().GetTexture_1();
            }
        }

        // IsHouse tests DataName against the five house names, and this branch is taken before st
        // is looked at. toyshop and shengdanwu return to Waijing, and the other three return to
        // MainScene.
        if (GetComponent<Scene_change>().sd.IsHouse())
        {
            switch (GetComponent<Scene_change>().sd.GetDataName())
            {
                case "toyshop":
                case "shengdanwu":
                    {
                        GetComponent<Scene_change>().sd.SetSceneName("Waijing");
                        // AllGet stores a copy, so later changes to this component's sd do not
                        // reach ARMainData.sd.
                        ARMainData.sd = GetComponent<Scene_change>().sd.AllGet();
                        SceneManager.LoadScene("Waijing");
                        break;
                    }
                case "jia":
                case "chaoshi":
                case "xuexiao":
                    {
                        GetComponent<Scene_change>().sd.SetSceneName("Main");
                        ARMainData.sd = GetComponent<Scene_change>().sd.AllGet();
                        SceneManager.LoadScene("MainScene");
                        break;
                    }
                default:
                    break;
            }
        }
        else
        {
            switch (st)
            {
                case SceneType.Home:
                    {
                        GetComponent<Scene_change>().sd.SetSceneName("house1");
                        ARMainData.sd = GetComponent<Scene_change>().sd.AllGet();
                        SceneManager.LoadScene("Home");
                        break;
                    }
                case SceneType.MainScene:
                    {
                        // Flags the scene data as a monster case before FindScene copies it into
                        // ARMainData.sd.
                        GetComponent<Scene_change>().sd.isMonster = true;
                        FindScene();
                        break;
                    }
                case SceneType.School:
                    {
                        GetComponent<Scene_change>().sd.SetSceneName("house2");
                        ARMainData.sd = GetComponent<Scene_change>().sd.AllGet();
                        SceneManager.LoadScene("School");
                        break;
                    }
                case SceneType.SuperMarket:
                    {
                        GetComponent<Scene_change>().sd.SetSceneName("house3");
                        ARMainData.sd = GetComponent<Scene_change>().sd.AllGet();
                        SceneManager.LoadScene("SuperMarket");
                        break;
                    }
                case SceneType.ToyShop:
                    {
                        GetComponent<Scene_change>().sd.SetSceneName("house4");
                        ARMainData.sd = GetComponent<Scene_change>().sd.AllGet();
                        SceneManager.LoadScene("ToyShop");
                        break;
                    }
                case SceneType.Shengdanwu:
                    {
                        GetComponent<Scene_change>().sd.SetSceneName("house5");
                        ARMainData.sd = GetComponent<Scene_change>().sd.AllGet();
                        SceneManager.LoadScene("Shengdanwu");
                        break;
                    }

                // Any other st, such as waijing or Error, loads nothing and leaves the current
                // scene in place.
                default:
                    break;
            }
        }
    }
    
    /// <summary>
    /// Maps a monster data name to its AR name by exact, case-sensitive match; for example,
    /// "FatMan" gives "ARYuanxiaopang". An unknown name gives string.Empty.
    /// </summary>
    public string FindMonsterName(string name)
    {
        string temp = string.Empty;
        if (name == "BigBig")
        {
            temp = "ARZhubiguai";
        }
        if (name == "LongLeg")
        {
            temp = "ARChangtuihuahua";
        }
        if (name == "FatMan")
        {
            temp = "ARYuanxiaopang";
        }
        if (name == "XiaoLongXia")
        {
            temp = "ARXiaolongxia";
        }
        if(name== "CatMonster")
        {
            temp = "ARMiaomiao"; 
        }
        if(name== "DaZuiHou")
        {
            temp = "ARDazui";
        }
        return temp;
    }


    public void FindScene()
    {
        string SName=FindMonsterName(GetComponent<Scene_change>().sd.GetDataName());
        // ST is the scene whose stored list holds the monster, or Error when none does. ObjMove
        // later uses ST as the list to take the name from.
        SceneType ST = MD.FindMonster(SName);
        // The monster's item json is deleted whenever it exists, before the scene choice below.
        if (File.Exists(Application.persistentDataPath + "/character_json/item_" + SName + ".json"))
        {
            File.Delete(Application.persistentDataPath + "/character_json/item_" + SName + ".json");
        }
        // Same rule as ARBack.backHouseOrMain. isHouse false returns to MainScene; otherwise
        // HouseName picks the scene, and the monster goes into that scene's list. isHouse is
        // cleared only in a matched case.
        if (ARBack.isHouse == false)
        {
            // ObjMove only edits MonsterDataPrefabs' lists in memory; they reach the PrefabsData
            // files in its OnDestroy.
            MD.ObjMove(ST, SceneType.MainScene, SName);

            GetComponent<Scene_change>().sd.SetSceneName("MainScene");
            ARMainData.sd = GetComponent<Scene_change>().sd.AllGet();
            SceneManager.LoadScene("MainScene");
        }
        else
        {
            switch (ARBack.HouseName)
            {
                case "Home":
                    {
                        ARBack.isHouse = false;
                        MD.ObjMove(ST, SceneType.Home, SName);
                        GetComponent<Scene_change>().sd.SetSceneName("Home");
                        ARMainData.sd = GetComponent<Scene_change>().sd.AllGet();
                        SceneManager.LoadScene("Home");
                        break;
                    }
                case "School":
                    {
                        ARBack.isHouse = false;
                        MD.ObjMove(ST, SceneType.School, SName);
                        GetComponent<Scene_change>().sd.SetSceneName("School");
                        ARMainData.sd = GetComponent<Scene_change>().sd.AllGet();
                        SceneManager.LoadScene("School");
                        break;
                    }
                case "SuperMarket":
                    {
                        ARBack.isHouse = false;
                        MD.ObjMove(ST, SceneType.SuperMarket, SName);
                        GetComponent<Scene_change>().sd.SetSceneName("SuperMarket");
                        ARMainData.sd = GetComponent<Scene_change>().sd.AllGet();
                        SceneManager.LoadScene("SuperMarket");
                        break;
                    }
                case "ToyShop":
                    {
                        ARBack.isHouse = false;
                        MD.ObjMove(ST, SceneType.ToyShop, SName);
                        GetComponent<Scene_change>().sd.SetSceneName("ToyShop");
                        ARMainData.sd = GetComponent<Scene_change>().sd.AllGet();
                        SceneManager.LoadScene("ToyShop");
                        break;
                    }
                case "Shengdanwu":
                    {
                        ARBack.isHouse = false;
                        MD.ObjMove(ST, SceneType.Shengdanwu, SName);
                        GetComponent<Scene_change>().sd.SetSceneName("Shengdanwu");
                        ARMainData.sd = GetComponent<Scene_change>().sd.AllGet();
                        SceneManager.LoadScene("Shengdanwu");
                        break;
                    }
                case "Waijing":
                    {
                        ARBack.isHouse = false;
                        MD.ObjMove(ST, SceneType.waijing, SName);
                        GetComponent<Scene_change>().sd.SetSceneName("Waijing");
                        ARMainData.sd = GetComponent<Scene_change>().sd.AllGet();
                        SceneManager.LoadScene("Waijing");
                        break;
                    }
                // An unmatched HouseName moves nothing and loads no scene, although the item json
                // has already been deleted.
                default:
                    break;
            }
        }
    }
}
