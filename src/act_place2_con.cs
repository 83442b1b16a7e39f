/*
 * Drives an animated spot that reacts while its collider is disabled and resets once land_pos has
 * no children. The get flag is a one-frame pulse: each Update copies it into ani's go parameter
 * and clears it, so another script must set it every frame to keep that animation on.
 */
using UnityEngine;

public class act_place2_con : MonoBehaviour {
    public Animator ani, car_ani;
    public bool get;
    public Transform land_pos;
    public BoxCollider collider;
    public bool con_car;
    public AudioSource audio;
    public GameObject LightCon;
    // Use this for initialization
    void Start () {
        collider = GetComponent<BoxCollider>();
    }
	
	// Update is called once per frame
	void Update () {
        ani.SetBool("go", get);
        get = false;
        if (!collider.enabled)
        {
            if(con_car == true)
            {
                car_ani.SetBool("go", true);
             
                if (audio.isPlaying == false)
                {
                    audio.Play();
                    // This runs only when the audio is restarted, so the light flag is raised
                    // together with playback and cleared when the collider comes back.
                    LightCon.GetComponent<LightRun>().isendlight = true;
                }
                  
            }
       
            
            if (land_pos.transform.childCount == 0)
            {
               
                    collider.enabled = true;

            }
           
        }else
        {
            if (con_car == true)
            {
                  car_ani.SetBool("go", false);
                if (audio.isPlaying == true)
                {
                    audio.Stop();
                    LightCon.GetComponent<LightRun>().isendlight = false;
                }
            }
            
        }
    }
}
