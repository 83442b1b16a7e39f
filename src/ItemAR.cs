/*
 * A draggable Item that sets up its tags, clamp values, saved position and mask in Start. Each
 * frame it casts its ray, moves the camera while held, and acts on the tag of whatever the ray hit
 * once released.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemAR : Item
{
    public override void SetMask()
    {
        // Bits are OR-ed into the existing mask, so earlier bits survive and repeated calls change
        // nothing.
        mask = mask | (1 << 20);
        mask = mask | (1 << 9);
        mask = mask | (1 << 11);
        mask = mask | (1 << 18);
        mask = mask | (1 << 15);
    }


    void Start()
    {
        isReborn = false;
        isFirst = false;
        ItemPosControl = new ItemPos();
        GeneralTags();
        // Start requires a scene object named "HouseInfo" that carries a HouseInfo component.
        ClampUp = GameObject.Find("HouseInfo").GetComponent<HouseInfo>().character_clamp_y_up;
        ClampDown = GameObject.Find("HouseInfo").GetComponent<HouseInfo>().character_clamp_y_down;
        AddTags();
        // ItemPosControl is created above first, because LoadPosInfo uses it.
        LoadPosInfo();
        SetMask();
    }

    public override void LoadPosInfo()
    {
        ItemPo = transform.position;
        if (ItemPosControl.LoadInfo(gameObject.name))
        {
            // A saved position replaces only x and y; z is always forced to -50.
            transform.position = new Vector3(ItemPosControl.GetPos().x, ItemPosControl.GetPos().y, -50);

        }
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
                // While released, MainExecute runs on every frame that ShootedObj is still set.
                MainExecute(ShootedObj.tag);
            }
        }

        ItemPo = transform.position;

    }
}
