/*
 * Drops gift boxes. While a collider named "start" stays in the trigger, each callback may spawn a
 * random one of the first three obj entries at pos. The spawned object is set moving and raises
 * the static number, and spawning happens only while number is below 3.
 */
using UnityEngine;

public class diuliwu : MonoBehaviour {

    public static int number = 0;//不能大于3
    public GameObject[] obj;
    public GameObject pos;
    public AudioSource As;
    private string data;
    private bool isover;
    private void Awake()
    {
        number = 0;
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.name == "start")
        {
            isover = true;
        }
    }

    void OnTriggerStay(Collider other)
    {
        // Integer Random.Range gives 1 to 99, so er <= 1 succeeds about once in 99 calls.
        int er = Random.Range(1, 100);
        if (other.name == "start" && number <3 && isover&&er <= 1)
        {
            if (As != null)
            {
                As.Play();
            }
            
            int i = Random.Range(0, 3);

            GameObject clone = Instantiate(obj[i]);
            // The clone keeps the prefab's name instead of Unity's "(Clone)" suffix.
            clone.name = obj[i].name;
            clone.transform.position = pos.transform.position;
            clone.SetActive(true);
            clone.GetComponent<MoveLiwu>().isMove= true;
            number++;
           
            // Dropping is disarmed until "start" enters again, so each entry gives at most one
            // drop.
            isover = false;
        }

    }
}
