/*
 * An Item with a fixed mask that is set up in Start from ObjectGetInfo when present. It uses the
 * same ray, camera and release loop as the other items. Its Reborn removes the object from
 * wawaji's shared ques list and destroys it, instead of returning it to a starting position.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ItemXiong : Item
{
    public override void SetMask()
    {
        mask = mask | (1 << 20);
        mask = mask | (1 << 9);
        mask = mask | (1 << 11);
        mask = mask | (1 << 15);
        mask = mask | (1 << 14);
        mask = mask | (1 << 17);
    }






    void Start()
    {
        isReborn = false;
        isFirst = false;
        // This Start has no ItemPosControl or LoadPosInfo, so no saved position is restored.
        GeneralTags();
        ClampUp = GameObject.Find("HouseInfo").GetComponent<HouseInfo>().character_clamp_y_up;
        ClampDown = GameObject.Find("HouseInfo").GetComponent<HouseInfo>().character_clamp_y_down;
        AddTags();

        if (gameObject.GetComponent<ObjectGetInfo>() != null)
        {
            gameObject.GetComponent<ObjectGetInfo>().get_info();
        }
        

        if (gameObject.GetComponent<ObjectGetInfo>() != null)
        {
            // SetAttribute runs only when an ObjectGetInfo is present, right after get_info.
            SetAttribute();
        }
       
        SetMask();
    }
    private void OnDestroy()
    {
 
    }

    // Update is called once per frame
    void Update()
    {
        if (!isFirst)
        {
            isFirst = true;
            ShootRay();
        }


        if (hold)
        {
            isFirst = true;
            ShootRay();
            //执行移动动作 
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
        // Removing the entry before Destroy keeps wawaji.ques from holding a destroyed doll, which
        // its oldest-first trimming would otherwise hit.
        wawaji.ques.Remove(gameObject);
        Destroy(gameObject);
    }
}
