/*
 * Makes the object bounce on the jump bed point: each physics step subtracts a random fall_speed
 * of 0.011 to 0.012 from speed. Reaching the point's height resets speed to 0.3, so each rise
 * lasts about 27 steps.
 */
using UnityEngine;

public class add_force : MonoBehaviour {

    public float speed;
    public bool boom;
    public float fall_speed;
    public GameObject parents;

	// Use this for initialization
	void Start () {
        fall_speed = Random.Range(0.011f, 0.012f);
        speed = 0;
        parents = GameObject.Find("house/jump_bed/pos");
    }
	
	// Update is called once per frame
	void FixedUpdate () {

        speed = speed - fall_speed;

        if (transform.position.y<= parents.transform.position.y)
        {
            speed = 0.3f;
        }

        transform.Translate(0, speed, 0);
    }
}
