using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps a stack of food objects, with FoodObject[0] at the top. InsertObject adds to the top or
/// bottom and shifts positions by distance. SetBoxCollider then makes one collider on this object
/// cover the stack and removes each food's own collider.
/// </summary>
public class MixfoodList : MonoBehaviour
{

    public List<GameObject> FoodObject;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }



    public void SetBoxCollider()
    {
        // Height is item 0's local y plus its renderer height, and the centre is half that. For
        // item 0 at local y 0.6 with height 0.4, the size is 1.0 and the centre is 0.5. The list
        // must not be empty.
        gameObject.GetComponent<BoxCollider>().center = new Vector3(0, 0.5f * (FoodObject[0].transform.localPosition.y + FoodObject[0].GetComponent<Renderer>().bounds.size.y), 0);
        gameObject.GetComponent<BoxCollider>().size = new Vector3(ReMaxFood(), FoodObject[0].transform.localPosition.y + FoodObject[0].GetComponent<Renderer>().bounds.size.y, 2);
        for (int i = 0; i < FoodObject.Count; i++)
        {
            // Removing the per-food colliders leaves this object's collider as the only one the
            // stack responds to.
            Destroy(FoodObject[i].GetComponent<BoxCollider>());
        }
    }

    /// <summary>
    /// Returns the widest renderer bounds x among all foods, or 0 for an empty list.
    /// </summary>
    public float ReMaxFood()
    {
        float MaxFood = 0;
        for (int i = 0; i < FoodObject.Count; i++)
        {
            if (FoodObject[i].GetComponent<Renderer>().bounds.size.x > MaxFood)
            {
                MaxFood = FoodObject[i].GetComponent<Renderer>().bounds.size.x;
            }
        }
        return MaxFood;
    }

    public void InsertObject(int num, GameObject obj, float distance)
    {
        // On append the new food sits at the bottom and every earlier food moves up by distance
        // and 0.001 in z. For example, foods at y 0 and 0.3 move to 0.3 and 0.6 with distance 0.3.
        if (num == FoodObject.Count)
        {
            float min = MinZ();
            obj.transform.Translate(0, 0, -0.1f);
            FoodObject.Add(obj);
            for (int i = 0; i < FoodObject.Count - 1; i++)
            {
                FoodObject[i].transform.localPosition = new Vector3(0, FoodObject[i].transform.localPosition.y + distance, FoodObject[i].transform.localPosition.z - 0.001f);

            }
        }

        else if (num == 0)
        {
            FoodObject.Insert(0, obj);
            // The new top food is placed distance above the old top and 0.001 nearer in z, so it
            // draws in front.
            obj.transform.localPosition = new Vector3(0, FoodObject[1].transform.localPosition.y +distance, FoodObject[1].transform.localPosition.z- 0.001f);
        }

        SetBoxCollider();
        
    }

    /// <summary>
    /// Because min starts at 0, a list whose local z values are all 0 or greater returns 0.
    /// </summary>
    public float MinZ()
    {
        float min = 0;
        for (int i = 0; i < FoodObject.Count; i++)
        {
            if (FoodObject[i].transform.localPosition.z < min)
            {
                min = FoodObject[i].transform.localPosition.z;

            }
        }
        return min;
    }

}
