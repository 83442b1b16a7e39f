/*
 * An Item that can be sent back to where it first appeared. `Start` repeats the usual Item setup
 * and records the scene position in `RebornPositon` and `ItemPo`. When `ItemPosControl` loads data
 * for this object's name, the item moves to the saved x and y. `Update` handles holding and
 * release like other Items and keeps `ItemPo` at the current position. `Reborn` deletes the stored
 * JSON, detaches the item, moves it back and scales it toward one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ItemYingtao : Item
{

    public Vector3 RebornPositon;

    // Use this for initialization

    void Start()
    {
        isReborn = false;
        GeneralTags();
        ClampUp = GameObject.Find("HouseInfo").GetComponent<HouseInfo>().character_clamp_y_up;
        ClampDown = GameObject.Find("HouseInfo").GetComponent<HouseInfo>().character_clamp_y_down;
        AddTags();
        ItemPosControl = new ItemPos();
        ItemPo = transform.position;
        // Captured before any saved position is applied, so `Reborn` returns to the scene
        // position, not the loaded one.
        RebornPositon = transform.position;
        GetComponent<ObjectGetInfo>().get_info();
        if (ItemPosControl.LoadInfo(gameObject.name))
        {
            // z is fixed at 10 whatever was saved.
            transform.position = new Vector3(ItemPosControl.GetPos().x, ItemPosControl.GetPos().y, 10f);
        }

        if (GetComponent<ObjectGetInfo>() != null)
        {
            SetAttribute();
        }
        SetMask();

    }
    public override void SetMask()
    {
        mask |= 1 << 20;
        mask |= 1 << 17;
        mask |= 1 << 9;
        mask |= 1 << 11;
        mask |= 1 << 14;
        mask |= 1 << 18;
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
            if (loadInfo.叠加)
            {
                mask |= 1 << 12;
                mask |= 1 << 25;
            }
        }
        if (loadInfo != null)
        {
            FoodColor = loadInfo.食物颜色;
        }
    }

    void Update()
    {
        if (hold)
        {
            isFirst = true;
            ShootRay();
            CameraMove();
        }
        else
        {

            if (ShootedObj != null)
            {
                MainExecute(ShootedObj.tag);
            }
        }
        ItemPo = transform.position;
    }
    public override void Reborn()
    {
        isReborn = true;
        // Removes the stored record for this object's name, so the position it had before `Reborn`
        // is no longer kept on disk.
        string filePath = Application.persistentDataPath + "/item_json/" + "item_" + gameObject.name + ".json";
        if (System.IO.File.Exists(filePath))
        {
            System.IO.File.Delete(filePath);
        }
        transform.parent = null;
        transform.position = RebornPositon;
        // `MoveTowards` moves the whole scale vector at 5 per second. From 0.5 on every axis the
        // distance is about 0.87, so this takes about 0.17 s; the coroutine then snaps the scale
        // exactly.
        StartCoroutine(change_scale(Vector3.one, 5f));
    }
    IEnumerator change_scale(Vector3 target_, float speed)
    {
        while (Mathf.Abs(transform.localScale.x - target_.x) > 0.01f)
        {
            transform.localScale = Vector3.MoveTowards(transform.localScale, target_, speed * Time.deltaTime);
            yield return 0;
        }
        transform.localScale = target_;
    }
}
