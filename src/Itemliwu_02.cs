/*
 * This is the gift that Itemliwuhe_02 releases from its box. Start runs the shared Item setup and
 * counts the gift into diuliwu.number, and SetMask builds its layer mask. Reborn deletes the
 * gift's saved file, then either moves it to RebornHouse or, when already there, removes its name
 * from StoreStringWaijing and destroys it.
 */
using UnityEngine;
using System.IO;

public class Itemliwu_02 : Item
{

    public string par;

    void Start()
    {
        isReborn = false;
        isFirst = false;
        ItemPosControl = new ItemPos();
        GeneralTags();
        ClampUp = GameObject.Find("HouseInfo").GetComponent<HouseInfo>().character_clamp_y_up;
        ClampDown = GameObject.Find("HouseInfo").GetComponent<HouseInfo>().character_clamp_y_down;
        AddTags();
        LoadPosInfo();
        if (GetComponent<ObjectGetInfo>() != null)
        {
            GetComponent<ObjectGetInfo>().get_info();
        }
        if (GetComponent<ObjectGetInfo>() != null)
        {
            SetAttribute();
        }
        SetMask();
        if (ItemPosControl == null)
            ShootRay();

        // This increment pairs with the decrement in Reborn, so the drop limit in diuliwu counts
        // gifts that are still out as well as boxes.
        diuliwu.number++;
    }

    public override void SetMask()
    {

        // The bits are ORed in and never cleared, so running SetMask again leaves mask unchanged.
        // Bits 19 and 23 are added only when loadInfo sets mouth or head.
        mask |= (1 << 20);
        mask |= (1 << 17);
        mask |= (1 << 9);
        mask |= (1 << 11);
        mask |= (1 << 14);
        mask |= (1 << 18);
        mask |= (1 << 15);
        mask |= (1 << 26);


        if (loadInfo != null)
        {
            if (loadInfo.mouth)
            {
                mask |= (1 << 19);
            }
            if (loadInfo.head)
            {
                mask |= (1 << 23);
            }

            // OpenMixRay starts only in the SuperMarket scene, and only when loadInfo has 叠加 set.
            if (loadInfo.叠加 && GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().ST == SceneType.SuperMarket)
                StartCoroutine(OpenMixRay());

        }



        if (loadInfo != null)
        {
            FoodColor = loadInfo.食物颜色;
        }
    }


    //重生
    public override void Reborn()
    {
        isReborn = true;
        // The JSON file named after the GameObject is deleted whether the item then moves or is
        // destroyed.
        string path = Application.persistentDataPath + "/item_json/item_" + gameObject.name + ".json";
        if (File.Exists(path))
        {
            File.Delete(path);
        }

        if (GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().ST != RebornHouse)
        {
            GetComponent<StorePrefabs>().ObjMove(GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().ST, RebornHouse, false);
            Destroy(gameObject);
        }
        else
        {
            // When par is null the item stays where it is in RebornHouse, with only isReborn set.
            if (par != null)
            {
                diuliwu.number--;
                PrefabsManage.RemoveString(gameObject.name, GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringWaijing);
                Destroy(gameObject);
            }
        }
    }
}
