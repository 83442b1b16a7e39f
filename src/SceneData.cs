/*
 * Plain holder for a scene name, a data name and two flags, with AllGet to copy it; Load_Tex fills
 * one and stores the copy in ARMainData.sd.
 */
using UnityEngine;
public class SceneData
{
    string SceneName;
    string DataName;
    bool isHouse;
    public bool isMonster;
    /// <summary>
    /// A new instance starts with scene name "Main", an empty data name and both flags false.
    /// </summary>
    public SceneData()
    {
        SceneName = "Main";
        DataName = string.Empty;
    }
    public string GetSceneName()
    {
        return SceneName;
    }
    public void SetSceneName(string name)
    {
        SceneName = name;
    }
    //data调用的名字
    public void SetDataName(string name)
    {
        DataName = name;
    }
    public string GetDataName()
    {
        return DataName;
    }
    public SceneData AllGet()
    {
        SceneData temp = new SceneData();
        temp.SetDataName(DataName);
        temp.SetSceneName(SceneName);
        temp.SetBoolHouse(isHouse);
        temp.isMonster = isMonster;
        return temp;
    }
    //房子判断
    public bool GetBoolHouse()
    {
        return isHouse;
    }
    public void SetBoolHouse(bool isb)
    {
        isHouse = isb;
    }

    //是否为房子
    public bool IsHouse()
    {
        switch (DataName)
        {
            case "jia":
            case "chaoshi":
            case "xuexiao":
            case "toyshop":
            case "shengdanwu":
                {
                    return true;
                }
            default:
            {
                return false;
            }
        }
    }
}
