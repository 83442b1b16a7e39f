/*
 * Throws an object along a simple arc. Start picks a random starting velocity between vox1 and
 * vox2 and sets the pull ass to (0, -2). FixedUpdate moves the object by that velocity while
 * isMove is set. A trigger named "stop" halts it and, unless it carries ItemZhaopian, runs a small
 * bounce through Ground.
 */
using UnityEngine;
using System.Collections;

public class MoveLiwu : MonoBehaviour {

    public float lifetime;

    public Vector2 vox1, vox2;
    private Vector2 vox;
    public Vector2 ass;
    public float num;
    private float curtime;
    private int JumpNum;
    public bool isMove;
	// Use this for initialization
	void Start () {
        curtime = 0;
        vox.x = Random.Range(vox1.x, vox2.x);
        vox.y = Random.Range(vox1.y, vox2.y);
        // The inspector value of ass is overwritten here, so the pull is always (0, -2).
        ass.x = 0;
        ass.y = -2;
        JumpNum = 0;
    }
	
	// Runs on the fixed step, which the motion and the gravity per step are measured in.
	void FixedUpdate () {
        if (isMove)
        {
            transform.Translate(new Vector3(vox.x* Time.fixedDeltaTime * num, vox.y * Time.fixedDeltaTime * num, 0));
            // The pull is added once per fixed step, not per second. With vox.y at 10, num at 1
            // and a 0.02 s step, the object rises 0.2, then 0.16, and vox.y reaches 0 after five
            // steps.
            vox.x += ass.x;
            vox.y += ass.y;
        }
        // This is checked on every step, even once the object has stopped, so an object without
        // ItemZhaopian removes itself as soon as its last child has left.
        if (transform.childCount == 0 && GetComponent<ItemZhaopian>() == null)  Destroy(gameObject);

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.name == "stop")
        {
             isMove = false;
            if (GetComponent<ItemZhaopian>() == null)
                StartCoroutine(Ground());
        }
    }
    public IEnumerator Ground()
    {
        Vector3 before_pos = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z);
        // The loop runs for i = 0.15 and i = 0.05. The first pass dips to 0.05 below the landing
        // height, rises to 0.15 above it and settles. The second pass rises to 0.05 above and
        // settles.
        for (float i = 0.15f; i > 0; i -= 0.1f)
        {
            while (this.transform.position != new Vector3(before_pos.x, before_pos.y - i+0.1f, before_pos.z))  //下
            {
                // MoveTowards lands exactly on the target, so the != test ends each loop. The
                // object moves at 1.5 units per second, one step per frame.
                this.transform.position = Vector3.MoveTowards(this.transform.position, new Vector3(before_pos.x, before_pos.y - i + 0.1f, before_pos.z), 1.5f * Time.deltaTime);
                yield return 0;
            }
            while (this.transform.position != new Vector3(before_pos.x, before_pos.y + i, before_pos.z))      //上
            {
                this.transform.position = Vector3.MoveTowards(this.transform.position, new Vector3(before_pos.x, before_pos.y + i, before_pos.z), 1.5f * Time.deltaTime);
                yield return 0;
            }
            while (this.transform.position != new Vector3(before_pos.x, before_pos.y, before_pos.z))           //下
            {
                this.transform.position = Vector3.MoveTowards(this.transform.position, new Vector3(before_pos.x, before_pos.y, before_pos.z), 1.5f * Time.deltaTime);
                yield return 0;
            }
        }
    }
}
