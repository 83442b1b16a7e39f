/*
 * Keeps an object upright and floating. Update clears its rotation each frame and calls
 * Item.Reborn once the collider's top passes y 14. Up moves the object toward a top height of 5.4,
 * and just_up lifts it toward 15. Both move in 0.1 steps every 0.02 s until the object is held.
 */
using UnityEngine;
using System.Collections;

public class qiqiu_con : MonoBehaviour {
    void Start()
    {
    }

    void Update()
    {
        // With the rotation reset, Translate's local y matches world y.
        transform.rotation = Quaternion.identity;

        if (GetComponent<BoxCollider>().bounds.max.y > 14)
        {
            GetComponent<Item>().Reborn();
        }
    }

    public IEnumerator Up()
    {
        if (this.GetComponent<BoxCollider>().bounds.max.y < 5.4)                   //玩家是否抓住物体，没抓住一直抬起
        {
            while (!this.GetComponent<Item>().hold && this.GetComponent<BoxCollider>().bounds.max.y < 5.4)
            {
                this.transform.Translate(0, 0.1f, 0);
                yield return new WaitForSeconds(0.02f);
            }
        }
        else
        {
            while (!this.GetComponent<Item>().hold && this.GetComponent<BoxCollider>().bounds.max.y > 5.4)
            {
                this.transform.Translate(0, -0.1f, 0);
                yield return new WaitForSeconds(0.02f);
            }
        }
    }

    /// <summary>
    /// The target of 15 is above 14, so Update sends an unheld object to Reborn on the way up.
    /// </summary>
    public IEnumerator just_up()
    {
        while (!this.GetComponent<Item>().hold && this.GetComponent<BoxCollider>().bounds.max.y < 15)          //玩家是否抓住物体，没抓住一直抬起
        {
            this.transform.Translate(0, 0.1f, 0);
            yield return new WaitForSeconds(0.02f);
        }
    }
}
