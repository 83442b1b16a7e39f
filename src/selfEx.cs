/*
 * Animates a bouncing sprite in fixed steps. While above local y 0 it moves with a random velocity
 * under a steady downward pull, and it bounces once on reaching 0. It then fades after lifetime
 * and is destroyed at lifetime + 1.5 s.
 */
using UnityEngine;

public class selfEx : MonoBehaviour {
    float curtime;//枕头的生命周期
    public Vector2 vox1;
    public Vector2 vox2;
    public Vector2 ass;
    int JumpNum;
    public float lifetime;
    public float num;
    Vector2 vox;
    void Start () {
        curtime = 0;
        vox.x= Random.Range(vox1.x,vox2.x);
        vox.y = Random.Range(vox1.y, vox2.y);
        // Start overrides any inspector value of ass with a pull of -2 per step.
        ass.x = 0;
        ass.y = -2;
        JumpNum = 0;
	}
	
	// Update is called once per frame
	void Update () {	
	}
    //枕头弹跳的类似抛物线的动画制作
    private void FixedUpdate()
    {
        curtime += Time.fixedDeltaTime;
        if (transform.localPosition.y>0)
        {
            transform.Translate(new Vector3(vox.x * Time.fixedDeltaTime*num, vox.y * Time.fixedDeltaTime * num));
            vox.x += ass.x;
            vox.y += ass.y;
        
        }
        //控制枕头弹跳的次数
        else if (JumpNum <1)  
        {
            JumpNum++;
            // The bounce flips the vertical speed and triples the pull to -6, so the second arc is
            // shorter.
            vox.y = -vox.y;
            ass.y = ass.y*3;
            vox.x += ass.x;
            vox.y += ass.y;
            transform.Translate(new Vector3(vox.x * Time.fixedDeltaTime*num , vox.y * Time.fixedDeltaTime * num, 0));
        }
        else
        {
            //枕头声明周期结束时透明化
            if (curtime >= lifetime)
            {
                // Fading starts only once the sprite is back at or below y 0 after the bounce;
                // alpha reaches 0 half a second after lifetime.
                GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, Mathf.Lerp(1, 0, (curtime - lifetime)*2));
            }
            //枕头透明化之后销毁
            if (curtime >= lifetime + 1.5f)
            {
                Object.Destroy(this.gameObject);
            }
        }
    }
}
