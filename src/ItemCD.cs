/*
 * An Item that, when it lands on a CD place, parents itself to the hit object at zero offset and
 * calls ClickPut and ChangeObject(true, 0) on the AmtCDPlayer of that object's parent. It then
 * turns off both colliders and re-enables the player's collider one second later.
 */
using UnityEngine;
using System.Collections;

public class ItemCD : Item
{
    public ItemCD()
    {
    
    }

    public override void SetMask()
    {
        base.SetMask();
        // Keeps the bits set by the base class and adds bit 28.
        mask = mask | (1 << 28);
    }


    protected override void AddTags()
    {

        TagsArray.Add(new TagsIndex("CDPlace", TagsArray.Count)); ;//增加标签功能
        ExecuteArray.Add(TagsCDPlace);//增加执行函数
   
    }

    public void TagsCDPlace()
    {

        transform.parent = ShootedObj.transform;
        // ShootedObj is cleared here, so the hit object is kept in bfShootedObj and tempParObj for
        // the calls below.
        bfShootedObj = ShootedObj;
        ShootedObj = null;
        GameObject tempParObj = bfShootedObj;
        transform.localPosition = Vector3.zero;

        tempParObj.transform.parent.GetComponent<AmtCDPlayer>().ClickPut();

        tempParObj.transform.parent.GetComponent<BoxCollider>().enabled = false;

        GetComponent<BoxCollider>().enabled = false;

        StartCoroutine(WaitOpenBox(tempParObj));
        
        StartCoroutine(tempParObj.transform.parent.GetComponent<AmtCDPlayer>().ChangeObject(true, 0));

    }

    IEnumerator WaitOpenBox(GameObject obj)
    {
        yield return new WaitForSeconds(1f);
        obj.transform.parent.GetComponent<BoxCollider>().enabled = true;

    }



	
}
