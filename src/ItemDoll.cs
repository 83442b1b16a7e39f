/*
 * An Item whose Start builds its tags, reads clamp limits from the HouseInfo object, restores its
 * saved position and sets its mask. Its Update casts a ray once on the first frame, keeps casting
 * rays and moving the camera while held, and otherwise runs the action for the tag of the last
 * object hit.
 */
using UnityEngine;

public class ItemDoll : Item
{
    
    public override void SetMask()
    {
        // It does not call base.SetMask; it adds bits 20, 9, 11 and 15 to whatever mask already
        // holds.
        mask = mask | (1 << 20);
        mask = mask | (1 << 9);
        mask = mask | (1 << 11);
        mask = mask | (1 << 15);
    }

    // Use this for initialization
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


        SetMask();

      
     
    }

    public override void LoadPosInfo()
    {
        ItemPo = transform.position;
        if (ItemPosControl.LoadInfo(gameObject.name))
        {
            // A saved position replaces x and y, and z is always set to -50.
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
            CameraMove();
          
        }
        else if (ShootedObj != null)
        {
            MainExecute(ShootedObj.tag);
        }


        ItemPo = transform.position;


    


    }
}
