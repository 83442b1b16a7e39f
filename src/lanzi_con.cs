/*
 * Manages a container. food_in shrinks an incoming food and briefly disables colliders. food_out
 * takes out the first child, restores its scale, detaches it, and runs its Item.out_out coroutine
 * toward a height y_distance above this container.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class lanzi_con : MonoBehaviour
{
    public float y_distance;
    //加载进缸中时的物体大小

    public float ObjectScale;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void food_in(GameObject food)
    {

        // An ObjectScale of 0 means unset and falls back to a uniform scale of 0.7.
        if (ObjectScale ==0)
        {
            food.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
        }
        else
        {
            food.transform.localScale = new Vector3(ObjectScale, ObjectScale, ObjectScale);
        }
        

        food.GetComponent<BoxCollider>().enabled = false;
        // The parent's collider comes back after 0.8 seconds through WaitCollider; the food's own
        // collider stays disabled.
        transform.parent.GetComponent<BoxCollider>().enabled = false;

        StartCoroutine(WaitCollider());
    }

    IEnumerator WaitCollider()
    {
        yield return new WaitForSeconds(0.8f);
        transform.parent.GetComponent<BoxCollider>().enabled = true;
    }

    public void food_out()
    {
        if (transform.childCount != 0)
        {
            transform.GetChild(0).transform.localScale = new Vector3(1f, 1f, 1f);
            // The child is captured before detaching, because afterwards GetChild(0) would return
            // a different child or none.
            GameObject obj = transform.GetChild(0).gameObject;
            transform.GetChild(0).parent = null;

            // The coroutine runs on this component, so it stops if this container is disabled or
            // destroyed.
            StartCoroutine(obj.GetComponent<Item>().out_out(transform.position.y+y_distance));
        }
       
        

    }


}
