using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A food Item that remembers its starting position and parent. Its mask and FoodColor are built
/// from loadInfo flags. binggui.outcolo drops it with ToSmoke and the GoLoad bounce, which ends by
/// re-enabling its collider. Reborn sends it back to its remembered parent and position, and
/// rescales it to world scale 1.
/// </summary>
public class ItemColo : Item
{
    public GameObject ins;
    Vector3 RebornPos;
    GameObject RebornParent;

    public override void SetMask()
    {
        mask = mask | (1 << 20);
        mask = mask | (1 << 17);
        mask = mask | (1 << 9);
        mask = mask | (1 << 11);
        mask = mask | (1 << 14);


        // If loadInfo is null, only the five fixed bits are set; each true flag adds more, and 叠加
        // adds two.
        if (loadInfo != null)
        {
            if (loadInfo.mouth)
            {
                mask = mask | (1 << 19);
            }
            if (loadInfo.head)
            {
                mask = mask | (1 << 23);
            }
            if (loadInfo.叠加)
            {
                mask = mask | (1 << 12);
                mask = mask | (1 << 25);

            }
            
        }

        if (loadInfo != null)
        {
            FoodColor = loadInfo.食物颜色;

        }
    }

    // Use this for initialization
    void Start()
    {
        // Both values are captured before anything can move the object, and Reborn returns to
        // them. The object must have a parent at Start.
        RebornPos = transform.position;
        RebornParent = transform.parent.gameObject;
        isReborn = false;
        GeneralTags();
        ClampUp = GameObject.Find("HouseInfo").GetComponent<HouseInfo>().character_clamp_y_up;
        ClampDown = GameObject.Find("HouseInfo").GetComponent<HouseInfo>().character_clamp_y_down;
        AddTags();
        if (gameObject.GetComponent<ObjectGetInfo>()!=null)
        {
            gameObject.GetComponent<ObjectGetInfo>().get_info();
        }
        

        if (gameObject.GetComponent<ObjectGetInfo>() != null)
        {
            SetAttribute();
        }
        
       
        // SetMask runs last, so it reads whatever loadInfo get_info and SetAttribute left behind.
        SetMask();
    }

    public void ToSmoke()
    {
        var obj=Instantiate(ins,this.transform);
        // The spawned instance is a child placed 0.25 above this object's origin, so it follows
        // the object.
        obj.transform.localPosition = new Vector3(0, 0.25f, 0);
    }

    /// <summary>
    /// 载入时的动画
    /// </summary>
    #region
    public void GoLoad()
    {
        StartCoroutine(toLoad());
    }

    /// <summary>
    /// Each pass dips to base−down+0.1, rises to base+down and settles at base, then down shrinks
    /// by 0.1. With down 0.25 the passes go to −0.15/+0.25, then −0.05/+0.15, then +0.05/+0.05, and
    /// stop at −0.05. Movement is 2.5 units per second.
    /// </summary>
    IEnumerator toLoad()
    {
        Vector3 before_pos = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, this.transform.localPosition.z);
        float down = 0.25f;
        while (down>0)
        {
            // Holding the item cuts every leg short. down still decreases, so the loop ends within
            // the same frame and the collider is re-enabled at once.
            while (transform.localPosition!=new Vector3(before_pos.x,before_pos.y-down+0.1f,before_pos.z)&&!hold)
            {
                transform.localPosition=Vector3.MoveTowards(transform.localPosition, new Vector3(before_pos.x, before_pos.y - down + 0.1f, before_pos.z), 2.5f*Time.deltaTime);
                yield return 0;
            }
            while (transform.localPosition != new Vector3(before_pos.x, before_pos.y +down, before_pos.z) && !hold)
            {
                transform.localPosition = Vector3.MoveTowards(transform.localPosition, new Vector3(before_pos.x, before_pos.y + down, before_pos.z), 2.5f * Time.deltaTime);
                yield return 0;
            }
            while (transform.localPosition != new Vector3(before_pos.x, before_pos.y, before_pos.z) && !hold)
            {
                transform.localPosition = Vector3.MoveTowards(transform.localPosition, new Vector3(before_pos.x, before_pos.y, before_pos.z), 2.5f * Time.deltaTime);
                yield return 0;
            }
            down -= 0.1f;
        }
        GetComponent<BoxCollider>().enabled = true;
    }
    #endregion

    /// <summary>
    /// 初始化重置工作
    /// </summary>
    #region
    public override void Reborn()
    {
        transform.position = RebornPos;
        // The parent is restored before change_scale starts, so the coroutine reads RebornParent's
        // lossyScale.
        transform.parent = RebornParent.transform;
        StartCoroutine(change_scale(new Vector3(1,1,1), 5f));
    }

    IEnumerator change_scale(Vector3 target_, float speed)
    {
        // target_ is a world scale: the local scale that gives it under the parent is what moves.
        Vector3 parentScale = transform.parent.lossyScale;
        // For example, a parent lossyScale of (2,2,2) turns the target (1,1,1) into a local scale
        // of (0.5,0.5,0.5).
        target_ = new Vector3(target_.x / parentScale.x, target_.y / parentScale.y, target_.z / parentScale.z);
        while (transform.localScale != target_)
        {
            transform.localScale = Vector3.MoveTowards(transform.localScale, target_, speed * Time.deltaTime);
            yield return 0;
        }
    }
    #endregion
}
