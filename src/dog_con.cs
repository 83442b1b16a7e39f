using UnityEngine;

public class dog_con : MonoBehaviour {
    public float speed; // 移动速度
    public float r_speed; // 转动速度
    public float end_place;
    public Transform born_place; // 回到出生点

	// Update is called once per frame
	void Update () {
        transform.Translate( Vector3.left * speed, born_place); // 移动：沿出生点的朝向，不随自身转动
        transform.Rotate(new Vector3(0f, 0f, r_speed)); // 转动
        // Once x passes end_place, the object jumps back to born_place with its rotation, looping
        // the run. speed and r_speed are applied per frame, not per second.
        if (born_place != null) // 如果出生点存在
        {
            if (transform.position.x > end_place) // 当超过终点
            {
                transform.position = born_place.position; // 回到出生点
                transform.rotation = born_place.rotation;
            }
        }
        
    }
}
