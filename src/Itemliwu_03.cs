/*
 * In RebornHouse, Reborn swaps this gift's name for par in StoreStringWaijing. One second later it
 * asks PrefabsManage for par if no active object has that name, and eight seconds after that it
 * destroys itself. In other scenes the gift is moved to RebornHouse and destroyed. SetMask builds
 * the same mask as Itemliwu_02.
 */
using UnityEngine;
using System.IO;

public class Itemliwu_03 : Item
{

    public string par;

    public override void SetMask()
    {
        mask |= (1 << 20);
        mask |= (1 << 17);
        mask |= (1 << 9);
        mask |= (1 << 11);
        mask |= (1 << 14);
        mask |= (1 << 18);
        mask |= (1 << 15);
        mask |= (1 << 26);
        // With no loadInfo the mask holds only the eight fixed bits and FoodColor is left
        // untouched.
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

            if (loadInfo.叠加 && GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().ST == SceneType.SuperMarket)
                StartCoroutine(OpenMixRay());

        }
        if (loadInfo != null)
        {
            FoodColor = loadInfo.食物颜色;
        }
    }
    public override void Reborn()
    {
        isReborn = true;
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
            if (par != null)
            {
                PrefabsManage.RemoveString(gameObject.name, GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringWaijing);
                PrefabsManage.AddString(par, GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringWaijing);
                // InsObj and destory are both called by name through Invoke, so renaming either
                // method silently breaks this chain.
                Invoke("InsObj", 1);
            }
        }
    }

    public void InsObj()
    {
        // GameObject.Find sees only active objects, so par is requested only when no active object
        // carries that name.
        if (GameObject.Find(par) == null)
        {
            GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().FindNameToObj(par);
        }
        Invoke("destory", 8f);
    }

    public void destory()
    {
        Destroy(this.gameObject);
    }
}
