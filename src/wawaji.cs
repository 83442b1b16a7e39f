/*
 * Spawns dolls into a static list shared by every instance, and trims the oldest when the count
 * reaches 20.
 */
using System.Collections.Generic;
using UnityEngine;

public class wawaji : MonoBehaviour
{
    public static List<GameObject> ques =new List<GameObject>(20);

    public Transform ins_pos;
    public GameObject bear_doll;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ins_doll()
    {
        GameObject doll= Instantiate(bear_doll, ins_pos);
        doll.transform.localPosition = new Vector3(0, 0, 0);
        ques.Add(doll);

        // On the twentieth doll the oldest is removed and destroyed, leaving 19. ItemXiong.Reborn
        // removes its own entry too.
        if (ques.Count>=20)
        {
            GameObject oldest =ques[0];
            ques.RemoveAt(0);
            Destroy(oldest);
            print("delete");
        }
    }
}
