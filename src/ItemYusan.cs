/*
 * An Item that shows the tsx sprite while its parent has a TouchManage or HandControl. Otherwise
 * it loads its sprite from Resources under Texture/ plus the 名字 of its ObjectGetInfo load info.
 * Ray casting, camera movement and tag actions follow the same pattern as ItemLizi.
 */
using UnityEngine;

public class ItemYusan : Item
{

    public Sprite tsx;


    public ItemYusan()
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

        if (loadInfo != null)
        {
            if (transform.parent != null)
            {
                if (transform.parent.GetComponent<TouchManage>() || transform.parent.GetComponent<HandControl>())
                {                 
                    SpriteRenderer sp = GetComponent<SpriteRenderer>();
                    sp.sprite = tsx;
                }
                else
                {
                    SpriteRenderer sp = GetComponent<SpriteRenderer>();
                    // This load runs every frame while the item is not held. If no Sprite exists
                    // at that path, Resources.Load returns null and the renderer shows nothing.
                    sp.sprite = Resources.Load("Texture/" + GetComponent<ObjectGetInfo>().ItemLoadInfo.名字, typeof(Sprite)) as Sprite;
                }
            }
            else
            {
                SpriteRenderer sp = GetComponent<SpriteRenderer>();
                sp.sprite = Resources.Load("Texture/" + GetComponent<ObjectGetInfo>().ItemLoadInfo.名字, typeof(Sprite)) as Sprite;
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
