/*
 * An Item whose `Start` runs the base setup in a set order: tags, vertical clamp limits read from
 * HouseInfo, extra tags, `get_info` and `SetAttribute` when ObjectGetInfo exists, and finally
 * `SetMask`. While held, `Update` calls `ShootRay` and `CameraMove` every frame. Once released, it
 * passes the tag of `ShootedObj` to `MainExecute` every frame until `ShootedObj` becomes null.
 * `Reborn` destroys the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ItemEggs : Item
{
    public override void SetMask()
    {
        // Only ORs bits in and never clears any, so repeat calls with the same loadInfo leave the
        // same mask. The loadInfo flags `mouth`, `head` and `叠加` each add further bits.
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

    // Use this for initialization

    void Start()
    {
        isReborn = false;
        GeneralTags();
        ClampUp = GameObject.Find("HouseInfo").GetComponent<HouseInfo>().character_clamp_y_up;
        ClampDown = GameObject.Find("HouseInfo").GetComponent<HouseInfo>().character_clamp_y_down;
        AddTags();
        if (GetComponent<ObjectGetInfo>() != null)
        {
            GetComponent<ObjectGetInfo>().get_info();
        }


        if (GetComponent<ObjectGetInfo>() != null)
        {
            SetAttribute();
        }
        SetMask();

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
    }
    public override void Reborn()
    {
        Destroy(gameObject);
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
