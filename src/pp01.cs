/*
 * Drives one spawned particle sprite in fixed steps. It grows in over half a second while moving
 * with a random starting velocity that AssXY changes each step. After lifetime it fades and is
 * destroyed 1.5 s later.
 */
using UnityEngine;

public class pp01 : MonoBehaviour {
    public float lifetime;//物体生命周期
    public Vector2 volX;//给物体ｘ轴速度
    public Vector2 volY;//给物体ｙ轴速度
    public Vector2 AssXY;//给物体加速度
    //物体当前时间
    float curtime;
    Vector2 vol;
    private void Start()
    {
        vol = new Vector2(Random.Range(volX.x, volX.y), Random.Range(volY.x, volY.y));
    }
    void Update () {
        
    }
    //以固定的速度先变大后指定时间移动之后消失
    private void FixedUpdate()
    {
        curtime += Time.fixedDeltaTime;
        //物体生命周期在规定的时间内
        if (curtime < lifetime)
        {
            //这个if先使物体大小改变之后再移动

            if (curtime <=0.5f)
            {
                // curtime*2 maps 0–0.5 s to a scale of 0–1.
                transform.localScale = new Vector3(Mathf.Lerp(0,1, curtime*2), Mathf.Lerp(0, 1, curtime*2), 1);
            }
            
            //物体向给定的方向移动
            transform.Translate(new Vector3(vol.x * Time.fixedDeltaTime, vol.y * Time.fixedDeltaTime, 0));
            // Acceleration is added once per physics step, not scaled by time, so its effect
            // depends on the fixed timestep.
            vol.x += AssXY.x;
            vol.y += AssXY.y;
        }
        else
        {
            //周围物体生命周期到了，开始透明化物体
            if (curtime >= lifetime)
            {
                // Alpha falls from 1 to 0 over the first second past lifetime.
                GetComponent<SpriteRenderer>().color = new Color(1, 1, 1,Mathf.Lerp(1,0, curtime - lifetime));
            }
            //周围物体生命周期和透明化时间都完成之后销毁物体
            if (curtime >= lifetime + 1.5f)
            {
                Object.Destroy(this.gameObject);
            }
        }
    }
}
