/*
 * An Item with a shorter fixed mask plus optional `mouth` and `head` bits. Its `TagsGround` keeps
 * the hit object in `bfShootedObj` and clears `ShootedObj`. It then starts qiqiu_con's `just_up`
 * when PrefabsManage reports SceneType.waijing, or `Up` otherwise.
 */
using UnityEngine;

public class ItemQiQiu : Item
{
    public override void SetMask()
    {
        mask |= 1 << 20;
        mask |= 1 << 11;
        mask |= 1 << 16;
        if (loadInfo != null)
        {
            if (loadInfo.mouth)
            {
                mask |= 1 << 19;
            }
            if (loadInfo.head)
            {
                mask |= 1 << 23;
            }
        }
        if (loadInfo != null)
        {
            FoodColor = loadInfo.食物颜色;
        }

    }

    public override void TagsGround()
    {
        // PrefabsManage is looked up by name on every call, so an object with that name must exist
        // in the scene.
        if (GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().ST == SceneType.waijing)
        {
            bfShootedObj = ShootedObj;
            ShootedObj = null;
            StartCoroutine(GetComponent<qiqiu_con>().just_up());
        }
        else
        {
            bfShootedObj = ShootedObj;
            ShootedObj = null;
            StartCoroutine(GetComponent<qiqiu_con>().Up());
        }
    }
}
