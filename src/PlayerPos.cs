/*
 * Keeps one character's position as JSON in persistentDataPath/character_json/item_<name>.json.
 * Player restores it with LoadInfo in Start, and stores it with SetPos then SaveInfo in OnDestroy.
 */
using UnityEngine;
using System.IO;

public class PlayerPos
{
    /// <summary>
    /// This is the only field JsonUtility writes, since it serializes public fields and PlayerJson
    /// is private.
    /// </summary>
    public Vector3 position;
    private string PlayerJson;

    //---------------------------------------------//
    //  设置与回传名称缓存信息：SaveInfo(),LoadInfo()
    //---------------------------------------------//
    //  切换至场景结束前存储角色的信息
    //---------------------------------------------//
    public void SaveInfo(string names)
    {
        // Written without pretty printing, so the JSON stays on one line, which LoadInfo's
        // ReadLine relies on.
        PlayerJson = JsonUtility.ToJson(this);

        // Passing false overwrites any earlier file. StreamWriter does not create the
        // character_json folder, so that folder must already exist.
        StreamWriter writer = new StreamWriter(Application.persistentDataPath + "/character_json/item_" + names + ".json", false);

        //存储角色位置json
        writer.Write(PlayerJson);
        writer.Close();
    }

    //  设置成员的位置：SetPos（）
    //  获取成员的位置：GetPos()
    //---------------------------------------------//
    public void SetPos(Vector3 pos)
    {
        position = pos;
    }
    public Vector3 GetPos()
    {
        return position;
    }

    //  角色进入场景时执行：LoadInfo（）
    //---------------------------------------------//
    //  场景加载更新角色的位置
    //---------------------------------------------//
    public bool LoadInfo(string names)
    {
        string items_path = Application.persistentDataPath + "/character_json/item_" + names + ".json";
        // A missing file returns false and leaves position as it was.
        if (File.Exists(items_path))
        {
            StreamReader reader = new StreamReader(Application.persistentDataPath + "/character_json/item_" + names + ".json");

            //读入角色位置信息
            PlayerJson = reader.ReadLine();
            reader.Close();

            // Parses into a temporary instance and copies only its position.
            PlayerPos playerpos = JsonUtility.FromJson<PlayerPos>(PlayerJson);
            position = playerpos.position;
            return true;
        }
        return false;
    }
}
