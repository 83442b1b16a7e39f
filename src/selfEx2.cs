/*
 * Moves one explosion fragment in fixed steps with a random velocity that ass changes each step.
 * It then shrinks the fragment after a random lifetime and destroys it 1.5 s later.
 */
using UnityEngine;

public class selfEx2 : MonoBehaviour {
    float curtime;
    //设置碎物体的运动范围
    public Vector2 vox1;
    public Vector2 vox2;
    //物体的运动虞速度
    public Vector2 ass;
    //物体的生命周期
    public Vector2 lifetime1;
    //物体的父物体
    public GameObject parent;
    //父物体的大小范围
    public Vector2 size;
    //判断碎物体的方向
    public bool isLeft;
    //制作运动的速度
    Vector2 vox;
    float lifetime;
    float mysize;
    public float num;
	void Start () {
        curtime = 0;
        // isLeft is set by Exlopsion before Start runs, and it limits the x speed to the left or
        // right half of the range.
        if (isLeft == true)
        {
            vox.x = Random.Range(vox1.x, 0);
        }
        else
        {
            vox.x = Random.Range(0, vox2.x);
        }
        vox.y = Random.Range(vox1.y,vox2.y);
        lifetime = Random.Range(lifetime1.x, lifetime1.y);
        mysize = Random.Range(size.x, size.y);
        // Scales the assigned parent object by a random uniform factor drawn from size.
        parent.transform.localScale = new Vector3(mysize, mysize, mysize);
        
    }
	
	void Update () {
		
	}
    //使碎物体沿指定的方向移动
    private void FixedUpdate()
    {
        curtime += Time.fixedDeltaTime;
        if (curtime <lifetime)
        {
            transform.Translate(new Vector3(vox.x * Time.fixedDeltaTime * num, vox.y * Time.fixedDeltaTime * num,0));
            vox.x += ass.x;
            vox.y += ass.y;
        }
        else
        {
            //碎物体的生命周期结束时变小
            if (curtime >= lifetime)
            {
                // The factor of 20 shrinks the scale to 0 within 0.05 s.
                GetComponent<SpriteRenderer>().transform.localScale = new Vector3(Mathf.Lerp(1, 0, (curtime - lifetime) * 20), Mathf.Lerp(1, 0, (curtime - lifetime) * 20),1);
            }
            //变小之后销毁物体
            if (curtime >= lifetime + 1.5f)
            {
                Object.Destroy(this.gameObject);
            }
        }
    }

}
