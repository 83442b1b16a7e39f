/*
 * An Item with its own ray mask, hand placement and position restore. SetMask adds fixed bits,
 * adds bits 19 and 23 when loadInfo has mouth or head, and starts OpenDoorRay and, in some cases,
 * OpenMixRay. TagsHand attaches the item to an empty hand and records the hand's owner and side in
 * ItemPosControl. LoadPosInfo later uses that record to reattach the item to the owner's
 * StoreSite, or else puts it at its saved position.
 */
using UnityEngine;

public class Itemtuoba : Item
{
    public Itemtuoba()
    {
        
    }

    public override void SetMask()
    {
        mask = mask | (1 << 20);
        mask = mask | (1 << 17);
        mask = mask | (1 << 9);
        mask = mask | (1 << 11);
        // Each SetMask call starts another run of this coroutine.
        StartCoroutine(OpenDoorRay());




        mask = mask | (1 << 18);
        mask = mask | (1 << 15);
        mask = mask | (1 << 26);
        // When loadInfo is null, the mouth, head and 叠加 steps and FoodColor are all skipped.
        if (loadInfo != null)
        {
            if (loadInfo.mouth)
            {
                mask = mask | (1 << 19);
            }
            if (loadInfo.head)
            {
                mask = mask | (1 << 23);
            }
            // Whenever 叠加 is set, this needs an object named PrefabsManage that has a
            // PrefabsManage component.
            if (loadInfo.叠加 && GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().ST == SceneType.SuperMarket)
            {
                StartCoroutine(OpenMixRay());
            }

        }



        if (loadInfo != null)
        {
            FoodColor = loadInfo.食物颜色;
        }
  

    }






    public override void TagsHand()
    {




        // A hand that already holds a child takes nothing, and ShootedObj stays set.
        if (ShootedObj.transform.childCount == 0)
        {
            transform.parent = ShootedObj.transform;


            if (ItemPosControl != null)
            {
                // This record lets LoadPosInfo reattach the item under StoreSite[0] for Left, or
                // StoreSite[1] for Right, of the Player with that name.
                isChange = true;
                ItemPosControl.SetBoolChange(isChange);
                ItemPosControl.SetParName(transform.parent.GetComponent<HandControl>().Parent.name);
                if (transform.parent.GetComponent<HandControl>().isLeft)
                {
                    ItemPosControl.SP = StorePos.Left;
                }
                else
                {
                    ItemPosControl.SP = StorePos.Right;
                }

            }


            if (GetComponent<show_dialog>() != null)
            {
                GetComponent<show_dialog>().Hide();
            }




            ShootedObj.GetComponent<BoxCollider>().enabled = false;
            bfShootedObj = ShootedObj;
            ShootedObj = null;
            Debug.Log("xxxx");
            transform.localPosition = new Vector3(0, -0.3f, 0);
        }




    }


    public override void LoadPosInfo()
    {

        ItemPo = transform.position;
        if (ItemPosControl.LoadInfo(gameObject.name))
        {
            // The owner is looked up by name. If it is missing, the check below falls back to the
            // saved position.
            if (ItemPosControl.GetBoolChange() && GameObject.Find(ItemPosControl.GetParName()) != null)
            {
                if (ItemPosControl.SP == StorePos.Left)
                {
                 
                    transform.parent = GameObject.Find(ItemPosControl.GetParName()).GetComponent<Player>().StoreSite[0].transform;
                    transform.localPosition = new Vector3(0, -0.3f, 0);
                    transform.localRotation = Quaternion.identity;
                }
                else if (ItemPosControl.SP == StorePos.Right)
                {
                    transform.parent = GameObject.Find(ItemPosControl.GetParName()).GetComponent<Player>().StoreSite[1].transform;
                    transform.localPosition = new Vector3(0, -0.3f, 0);
                    transform.localRotation = Quaternion.identity;
                }
                else
                {
                    // Any other side uses StoreSite[2] at zero offset instead of the -0.3 drop
                    // used for the hands.
                    transform.parent = GameObject.Find(ItemPosControl.GetParName()).GetComponent<Player>().StoreSite[2].transform;
                    transform.localPosition = Vector3.zero;
                    transform.localRotation = Quaternion.identity;
                }
              
            }
            // This is the negation of the first check, so exactly one of the two placements
            // applies.
            if (!ItemPosControl.GetBoolChange() || GameObject.Find(ItemPosControl.GetParName()) == null)
            {
                transform.position = new Vector3(ItemPosControl.GetPos().x, ItemPosControl.GetPos().y, -50);
            }
        }
   




    }
}
