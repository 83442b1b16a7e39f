/*
 * Runs a display of slots. Every 0.5 seconds obj toggles on or off, and each frame the colliders
 * of items held in any slot in objs are kept disabled. outcolo releases a slot's first item at a
 * random x between the two load points and starts its drop animation. isAllClear reports whether
 * the first 12 slots are empty.
 */
using UnityEngine;

public class binggui : MonoBehaviour
{

    public GameObject[] objs;
    public GameObject downParent;
    private GameObject child;
    public GameObject obj;
    float curTime;
    //进入的地点
    public Transform[] load = new Transform[2];

    // Use this for initialization
    void Start()
    {
        curTime = 0;
    }

    // Update is called once per frame
    void Update()
    {
        curTime += Time.deltaTime;
        // curTime is reset to 0 rather than reduced by 0.5, so any time past 0.5 is dropped and
        // each blink lasts at least 0.5 seconds.
        if (curTime >= 0.5f)
        {
            obj.SetActive(!obj.activeSelf);
            curTime = 0;
        }

        for (int i = 0; i < objs.Length; i++)
        {
            if (objs[i].transform.childCount != 0 && objs[i].transform.GetChild(0).gameObject.GetComponent<BoxCollider>().enabled)
            {
                // Only the first child of each slot is handled; items are freed from this only
                // once outcolo detaches them.
                objs[i].transform.GetChild(0).gameObject.GetComponent<BoxCollider>().enabled = false;
            }
        }

    }
    /// <summary>
    /// 从冰柜中出来
    /// </summary>
    /// <param name="slot"></param>
    /// <returns></returns>
    public bool outcolo(int slot)
    {
        if (objs[slot].transform.childCount == 0)
        {
            return false;
        }

        child = objs[slot].transform.GetChild(0).gameObject;
        // Detaching first stops Update from disabling the collider again, so GoLoad can re-enable
        // it when the drop finishes.
        child.transform.parent = null;
        child.GetComponent<ItemColo>().ToSmoke();
        // The y position comes from load[0] and z from load[1]; only x is random between the two.
        child.transform.position = new Vector3(Random.Range(this.load[0].position.x, this.load[1].position.x),
            this.load[0].position.y, this.load[1].position.z);
        child.GetComponent<ItemColo>().GoLoad();
        return true;
    }

    public bool isAllClear()
    {
        int emptySlots = 0;
        // Exactly 12 slots are checked, so objs needs at least 12 entries, and any slots past the
        // twelfth are ignored.
        for (int i = 0; i < 12; i++)
        {
            if (objs[i].transform.childCount == 0)
            {
                emptySlots++;

            }
        }

        if (emptySlots == 12)
        {
            return true;
        }

        return false;
    }


}
