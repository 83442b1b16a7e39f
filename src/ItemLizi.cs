/*
 * An Item that casts one ray when position info exists and is not marked as changed. While
 * loadInfo has the 动画 flag, it shows ChildParticle only if the parent has a TouchManage or
 * HandControl. Otherwise it casts rays and moves the camera while held, or runs the action for the
 * hit tag.
 */
using UnityEngine;

public class ItemLizi : Item
{

    public GameObject ChildParticle;


    public ItemLizi()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (ItemPosControl != null && !isFirst && !ItemPosControl.GetBoolChange())
        {
            isFirst = true;
            ShootRay();
        }

        if (loadInfo != null && loadInfo.动画)
        {
            if (transform.parent != null)
            {
                if (transform.parent.GetComponent<TouchManage>() || transform.parent.GetComponent<HandControl>())
                {
                    ChildParticle.SetActive(true);
                }
                else
                {
                    ChildParticle.SetActive(false);
                }
            }
            else
            {
                ChildParticle.SetActive(false);
            }
        }
        

        if (hold)
        {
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
