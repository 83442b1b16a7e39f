/*
 * Runs an animation, an optional sound and, when isUse is set, three extra objects while the
 * collider is disabled. It switches them off once land_pos has no children and the collider is
 * re-enabled. Both branches run every frame, so the objects and the go flag are reasserted
 * continuously.
 */
using UnityEngine;

public class act_place_con : MonoBehaviour {

    public Animator ani;
 
    public Transform land_pos;
    public BoxCollider collider;
    public AudioSource audio;
    public GameObject[] objs = new GameObject[3];
    public bool isUse = false;
    // Use this for initialization
    void Start()
    {
        collider = GetComponent<BoxCollider>();
    }

    // Update is called once per frame
    void Update () {

        if (!collider.enabled)
        {
            if (isUse == true)
            {
                // The loop count is fixed at 3, so objs needs at least three non-null entries when
                // isUse is true.
                for (int i = 0; i < 3; i++)
                {
                    objs[i].SetActive(true);
                }
            }
            
            ani.SetBool("go", true);

            if (audio!=null&&audio.isPlaying == false)
            {
                audio.Play();
            }


            if (land_pos.transform.childCount == 0)
            {
               
                    collider.enabled = true;

            }
           
        }else
        {
            if (isUse == true)
            {
                for (int i = 0; i < 3; i++)
                {
                    objs[i].SetActive(false);
                }
            }
            ani.SetBool("go", false);
            if (audio!= null&&audio.isPlaying == true)
            {
                audio.Stop();
            }
            
        }
    }
}
