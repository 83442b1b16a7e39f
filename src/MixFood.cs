/*
 * A combined food Item whose children each may have a JSON file at
 * persistentDataPath/item_json/item_<child name>.json. Destroying it deletes those files. On
 * reborn, it also asks PrefabsManage to instantiate each child by name before self-destroying.
 * Feeding it to a mouth shrinks it and moves it to the mouth, and Reborn runs three seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class MixFood : Item
{
    private void OnDestroy()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            string Pa = Application.persistentDataPath + "/item_json/item_" + transform.GetChild(i).name + ".json";
            // The File.Exists check makes deletion a no-op when Reborn has already removed the
            // file before this object's destruction.
            if (File.Exists(Pa))
            {
                File.Delete(Pa);
            }
        }


    }

    public override void Reborn()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            string Pa = Application.persistentDataPath + "/item_json/item_" + transform.GetChild(i).name + ".json";
            if (File.Exists(Pa))
            {
                File.Delete(Pa);
            }

            // A scene object named "PrefabsManage" with a PrefabsManage component must exist, or
            // this call throws midway through the children.
            GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().FindNameToIns(transform.GetChild(i).name);
        }
        Destroy(gameObject);

    }

    public override void SetMask()
    {
        mask = mask | (1 << 20);
        mask = mask | (1 << 17);
        mask = mask | (1 << 9);
        mask = mask | (1 << 11);
        mask = mask | (1 << 14);
        mask = mask | (1 << 19);
        mask = mask | (1 << 12);
        mask = mask | (1 << 26);
    }


    public override void TagsMouth()
    {
        ChangeColor(FoodColor);
        // eat_audio must run before tohand starts, because tohand clears ShootedObj in its first
        // synchronous step.
        ShootedObj.GetComponent<mouth_con>().eat_audio();
        StartCoroutine(change_scale(new Vector3(0, 0, 0), 5f));
        transform.parent = ShootedObj.transform;
        StartCoroutine(tohand(5f));
        // Invoke calls Reborn by name after 3 seconds; by then the 5-per-second shrink to zero,
        // about 0.2 seconds from scale 1, has finished.
        Invoke("Reborn", 3);

    }

    public override void TagsDoor()
    {
        ShootedObj.GetComponent<DoorCon>().GoHouse();
    }

    IEnumerator change_scale(Vector3 target_, float speed)
    {
        // Only x is compared, and the loop stops within 0.01 before snapping to the exact target,
        // so uneven axes still end exactly on target_.
        while (Mathf.Abs(transform.localScale.x - target_.x) > 0.01f)
        {

            transform.localScale = Vector3.MoveTowards(transform.localScale, target_, speed * Time.deltaTime);
            yield return 0;
        }
        transform.localScale = target_;

    }

    IEnumerator tohand(float speed)
    {
        if (ShootedObj != null)
        {
            bfShootedObj = ShootedObj;

            // Clearing ShootedObj right away keeps the handler from running again while the chase
            // continues against bfShootedObj.
            ShootedObj = null;
            // Matching z first keeps the chase in the target's plane, which lets the exact
            // position comparison below end.
            transform.position = new Vector3(transform.position.x, transform.position.y, bfShootedObj.transform.position.z);

            while (transform.position != bfShootedObj.transform.position)
            {
                transform.position = Vector3.MoveTowards(transform.position, bfShootedObj.transform.position, speed * Time.deltaTime);
                yield return 0;
            }

            // Once it arrives, the object is pulled 0.1 toward the camera side in z so it draws in
            // front of the target.
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - 0.1f);
        }
       
    }
}
