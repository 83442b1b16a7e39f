/*
 * On myClick, spawns between 1 and num copies of obj at this object's world position and keeps
 * them in objs.
 */
using UnityEngine;

public class pp02 : MonoBehaviour {
    public GameObject obj;//埋物体
    public int num;
    //存放撒出去的物体
    GameObject[] objs;
	void Start () {
        objs = new GameObject[num];
    }
    void Update () {
	}
    //实例化物体
    public void myClick()
    {
        // Integer Random.Range excludes num + 1, so the count never exceeds the array size.
        int spawnCount= Random.Range(1, num + 1);
        for (int i = 0; i < spawnCount; i++)
        {
            objs[i] = Instantiate(obj);
            objs[i].transform.localPosition = this.transform.position;
        }
    }
}
