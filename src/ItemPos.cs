/*
 * Holds one item's position, change flag, parent name and StorePos. It saves them as JSON to
 * persistentDataPath/item_json/item_<names>.json, overwriting any earlier file, and reads them
 * back from there.
 */
using UnityEngine;
using System.IO;

public class ItemPos {
    public Vector3 position;
    public bool bChange;
    public string ParName;
    public StorePos SP = StorePos.Left;
    private string ItemJson;

    public ItemPos()
    {
        position = Vector3.zero;
        bChange = false;
        this.ParName = string.Empty;
    }

    // 保存
    public void SaveInfo(string names)
    {
        ItemJson = JsonUtility.ToJson(this);
        // The item_json folder must already exist, because StreamWriter throws if it does not.
        StreamWriter sw = new StreamWriter(Application.persistentDataPath + "/item_json/item_" + names + ".json", false);
        sw.Write(ItemJson);
        sw.Close();
    }

    // SetPos
    public void SetPos(Vector3 pos)
    {
        position = pos;
    }

    // GetPos
    public Vector3 GetPos()
    {
        return position;
    }

    // SetBool
    public void SetBoolChange(bool bc)
    {
        bChange = bc;
    }

    // GetBool
    public bool GetBoolChange()
    {
        return bChange;
    }

    public string GetParName()
    {
        return ParName;
    }

    public void SetParName(string par)
    {
        ParName = par;
    }

    // 读取
    public bool LoadInfo(string names)
    {
        string path = Application.persistentDataPath + "/item_json/item_" + names + ".json";
        
        if (File.Exists(path) == true)
        {
            StreamReader sr = new StreamReader(Application.persistentDataPath + "/item_json/item_" + names + ".json");
            // Only the first line is read. That line holds the whole text because ToJson without
            // pretty print writes a single line. ItemJson itself is private and so is not part of
            // the JSON.
            ItemJson = sr.ReadLine();
            sr.Close();

            position = JsonUtility.FromJson<ItemPos>(ItemJson).position;

            bChange = JsonUtility.FromJson<ItemPos>(ItemJson).bChange;

            ParName = JsonUtility.FromJson<ItemPos>(ItemJson).ParName;

            SP = JsonUtility.FromJson<ItemPos>(ItemJson).SP;

            return true;
        }
        // A missing file leaves every field unchanged.
        return false;
    }
}
