/*
 * Plays a burst effect on a sprite. setTrue raises isTrue, and Update then calls ClickExlopsion
 * once to hide the sprite and spawn ExNum fragments as children before running a timed recovery
 * phase. With isFloor set, the sprite fades back in after reloadTime; otherwise it pops back with
 * a short overshooting scale bounce.
 */
using UnityEngine;

public class Exlopsion : MonoBehaviour {
    //静态的物体，第二个延爆所用
    public GameObject[] obj;
    public int ObjNum;
    //爆炸碎片个数
    public int ExNum;
    public float MinRom;
    //两种延爆选择
    public bool isFloor;
    public bool isCc;
    public float 倍数;
    //延爆后生成的碎片物体
    int cal;
    GameObject[] ExObj;
    //判断游戏物体是否开始，以及游戏物体之间的延爆方式
    float curTime;
    public bool isTrue;
    bool isReload;
    public float reloadTime;
    //记录碎物体撒开的位置
    Vector3 pos;
    //除了第二种其他碎片物体的大小比例
    Vector3 scale;
	// Use this for initialization
	void Start () {
        cal = 0;
        isTrue = false;
        // Sized from ExNum at Start; ClickExlopsion fills indexes 0 to ExNum-1.
        ExObj = new GameObject[ExNum];
        curTime = 0;
        isReload = false;
	}
	
	// Update is called once per frame
	void Update () {
 
        // isReload blocks a new burst until recovery finishes, and cal is reset because
        // ClickExlopsion's loop starts from its current value.
        if (isTrue==true&&isReload==false)
        {
            ClickExlopsion();
            isTrue = false;
            cal = 0;
            isReload = true;
        }
        if (isReload == true)
        {
            curTime += Time.deltaTime;
            if (isFloor)
            {
                if (curTime >= reloadTime)
                {
                    //在设置的延爆时间到了之后开始使爆炸物体，变成周围碎物体相同的透明度
                    GetComponentInChildren<SpriteRenderer>().color = new Color(255, 255, 255, Mathf.Lerp(0, 1, curTime - reloadTime));
                }
                // Recovery ends one second after reloadTime, ready for the next burst.
                if (curTime >= reloadTime+1)
                {
                    curTime = 0;
                    isReload = false;
                }
            }
            else
            {
                //设置完延爆时间之后延爆爆炸物体然后恢复，制作出延爆气泡的效果
                if (curTime >= reloadTime)
                {
                    this.GetComponentInChildren<SpriteRenderer>().color = new Color(255, 255, 255, 1);
                    // The scale overshoots before settling: 0.3 s past reloadTime gives about
                    // 1.35·sin(1.41) ≈ 1.33 in x and 1.11·sin(1.13) ≈ 1.00 in y.
                    scale = new Vector3(1.35f * Mathf.Sin(2 * (curTime - reloadTime) * 3.14f * 0.75f), 1.11f * Mathf.Sin(2 * (curTime - reloadTime) * 3.14f * 0.6f), 1);
                    // After 0.45 s any overshoot is capped at 1.
                    if (((curTime > reloadTime + 0.45f) && scale.x > 1))
                    {
                        scale.x = 1;
                    }
                    if ((curTime > reloadTime + 0.45f) && scale.y > 1)
                    {
                        scale.y = 1;
                    }
                    this.transform.localScale = scale;
                }
                if (curTime >= reloadTime + 0.5f)
                {
                    this.transform.localScale = new Vector3(1, 1, 1);
                    isReload = false;
                    curTime = 0;
                }
            }
          
        }
      
	}
    //炸后的动作
    public void ClickExlopsion()
    {
        //现将爆炸之前的物体置于不可见
        this.gameObject.GetComponentInChildren<SpriteRenderer>().color = new Color(255, 255, 255, 0);
       
        //制作延爆，此处未用到多线程，延爆的效果只是一上一坐的显示但不影响整体效果
        while (cal < ExNum)
        {
            pos = new Vector3(Random.Range(-MinRom, MinRom), Random.Range(-0.5f, 0.5f),0);
            // Random.Range with ints excludes the upper bound, so a prefab is picked from indexes
            // 0 to ObjNum-1.
            ExObj[cal] = Instantiate(obj[Random.Range(0, ObjNum)], pos, Quaternion.identity,this.transform);
            if (isCc==true) {
                ExObj[cal].GetComponent<SpriteRenderer>().sortingOrder = GetComponent<SpriteRenderer>().sortingOrder;
                ExObj[cal].transform.localPosition = pos;
            }
            else
            {
                if (pos.x <= 0)
                {
                    // This is set right after Instantiate, before the fragment's Start runs, so
                    // selfEx2 reads it when picking its horizontal direction.
                    ExObj[cal].transform.GetChild(0).GetComponent<selfEx2>().isLeft = true;
                }
                else
                {
                    ExObj[cal].transform.GetChild(0).GetComponent<selfEx2>().isLeft = false;
                }
                ExObj[cal].transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = GetComponent<SpriteRenderer>().sortingOrder;
                ExObj[cal].transform.localPosition = pos;
            }

                cal++;
        }
    }
    /// <summary>
    /// 这个事件作为动画事件函数在动画里面，以便随时掉用激爆
    /// </summary>
    public void setTrue()
    {
        isTrue = true;
    }
}
