/*
 * Drives a draggable character. While it is held, it casts a ray along +z every frame to find the
 * surface behind it. Once it is released, it dispatches on that surface's tag to a handler that
 * parents, glides or drops the character onto it. Tag names and handler delegates are registered
 * in two parallel lists in Start, and MainExecute looks up the delegate by index. ShootedObj holds
 * the pending target, and every handler moves it to bfShootedObj and clears it. The position is
 * saved per object name on destroy and restored, with a fresh raycast, on start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
    /// <summary>
    /// Handler signature. Each registered tag maps to one of these parameterless methods, which
    /// read ShootedObj instead of taking an argument.
    /// </summary>
    private delegate void Execute();
    /// <summary>
    /// Parallel to ExecuteArray. Each TagsIndex gets the list count at registration, which equals
    /// the position of its delegate in ExecuteArray, so both lists must be appended together.
    /// </summary>
    private List<TagsIndex> TagsArray = new List<TagsIndex>();
    private List<Execute> ExecuteArray = new List<Execute>();

    /// <summary>
    /// Set from outside while the character is dragged. Update raycasts only while it is true, and
    /// the glide coroutines stop early as soon as it turns true again.
    /// </summary>
    public bool hold;
    /// <summary>
    /// Surface from the last ShootRay hit. A non-null value while not held triggers a dispatch in
    /// Update, and the handler then clears it.
    /// </summary>
    public GameObject ShootedObj;
    
    /// <summary>
    /// Keeps the surface the character was last placed on after ShootedObj is cleared. TagsDoor and
    /// to_act_place read it after clearing.
    /// </summary>
    [SerializeField] public GameObject bfShootedObj;
    public LayerMask mask;

    public  Animator ani;
    /// <summary>
    /// Position copied at the end of every Update and written to disk in OnDestroy.
    /// </summary>
    protected Vector3 PtPos;
    public PlayerPos PlayerLoadPos;
    public GameObject[] StoreSite;

    //  桌子边缘限定高度
    protected float ClampUp;
    protected float ClampDown;

    /// <summary>
    /// Flips on each touch, so successive touches alternate between the tou1 and tou2 triggers.
    /// </summary>
    protected bool isTou1;
    //---------------------------------------------//
    //  初始化
    //---------------------------------------------//
    //  Start()->initialize
    //---------------------------------------------//
    //  射线检测确定投掷物体的种类
    //---------------------------------------------//
    //  Update()->Shootray()
    //---------------------------------------------//

    void Start()
    {
        isTou1 = false;
        // Clamp values are read before any landing, since TagsGround depends on them.
        SetClamp();
        // The mask must be built before the restore raycast below; with an empty mask the ray
        // would hit nothing.
        SetMask();
        GeneralTags();       //  第一种用绑定方法，释放时根据物体Tag进行
        AddTags();

        //---------------------------------------------//

        PlayerLoadPos = new PlayerPos();
        // With a saved position, the character is placed there at z -50 and ShootRay picks the
        // surface behind it. The next Update, with hold false, then lands it through the normal
        // tag handlers.
        if (PlayerLoadPos.LoadInfo(gameObject.name))
        {
            transform.position = new Vector3(PlayerLoadPos.GetPos().x, PlayerLoadPos.GetPos().y, -50);
            ShootRay();
        }
    }

    public void SetMask()
    {
        // Starts with layers 9, 11, 13, 27 and 31. WaitOpenPlace adds 15 after one second, and
        // OnEnable's coroutine adds 16 after three.
        mask = 1 << 9;
        mask |= 1 << 11;
        mask |= 1 << 27;
        mask |= 1 << 13;
        mask |= 1 << 31;
        StartCoroutine(WaitOpenPlace());
    }

    /// <summary>
    /// Until this wait ends, surfaces on layer 15 cannot be hit by ShootRay.
    /// </summary>
    IEnumerator WaitOpenPlace()
    {
        yield return new WaitForSeconds(1f);

        mask |= 1 << 13;
        mask |= 1 << 15;
    }

    void OnEnable()
    {
        // OnEnable runs before Start, and this coroutine adds layer 16 three seconds after each
        // enable.
        StartCoroutine(OpenDoorRay());
    }

    IEnumerator OpenDoorRay()
    {
        yield return new WaitForSeconds(3f);

        mask |= 1 << 16;
    }

    void GeneralTags()
    {
        // Each tag receives the current count as its index, matching the delegate added next. For
        // example, "Door" is registered third, gets index 2, and ExecuteArray[2] is TagsDoor.
        TagsArray.Add(new TagsIndex("Ground", TagsArray.Count));
        ExecuteArray.Add(new Execute(TagsGround));

        TagsArray.Add(new TagsIndex("Slipe", TagsArray.Count));
        ExecuteArray.Add(new Execute(TagsSlipe));

        TagsArray.Add(new TagsIndex("Door", TagsArray.Count));
        ExecuteArray.Add(new Execute(TagsDoor));

        TagsArray.Add(new TagsIndex("place", TagsArray.Count));
        ExecuteArray.Add(new Execute(TagsPlace));

        TagsArray.Add(new TagsIndex("AniPlace", TagsArray.Count));
        ExecuteArray.Add(new Execute(TagsAniPlace));

        //  act_place类型的抛物体
        TagsArray.Add(new TagsIndex("act_place", TagsArray.Count));
        ExecuteArray.Add(new Execute(TagsActPlace));

        TagsArray.Add(new TagsIndex("act_place2", TagsArray.Count));
        ExecuteArray.Add(new Execute(TagsActPlace2));

        TagsArray.Add(new TagsIndex("act_place3", TagsArray.Count));
        ExecuteArray.Add(new Execute(TagsActPlace3));
    }

    protected void AddTags()
    {

    }

    void Update()
    {
        if (hold)
        {
            // Picking the character up always clears the sleep pose set by a bed landing.
            if(ani.GetBool("sleep"))
            { ani.SetBool("sleep", false); }
            // Raycast and camera follow run every held frame, so ShootedObj tracks the surface
            // currently behind the character.
            ShootRay();
            CameraMove();
        }
        else if (ShootedObj != null)
        {
            // The first frame after release dispatches on the target's tag. The handlers clear
            // ShootedObj, so this runs once per release.
            MainExecute(ShootedObj.tag);
        }

        // This check runs after the dispatch in the same frame, so it only sees a target the
        // dispatch left in ShootedObj, such as one whose tag matches no registered handler. It
        // then places the character on the object at z -20 and clears the target.
        if (ShootedObj != null && ShootedObj.name == "zhangpeng" && !hold)
        {
            ShootedObj.transform.parent.gameObject.GetComponent<Animator>().SetBool("go", true);
            transform.position = new Vector3(ShootedObj.transform.position.x, ShootedObj.transform.position.y, -20);
            transform.GetChild(0).gameObject.SetActive(false);
            AmtZhangpeng.isOver = false;
            bfShootedObj = ShootedObj;
            ShootedObj = null;
        }
        PtPos = transform.position;
    }

    void OnDestroy()
    {
        // PlayerLoadPos is created in Start; the position saved is the one recorded in the last
        // Update.
        if (PlayerLoadPos != null)
        {
            PlayerLoadPos.SetPos(PtPos);
            PlayerLoadPos.SaveInfo(gameObject.name);
        }
    }

    //  Player主执行器
    public void MainExecute(string tags)
    {
        // Every registered entry is tested, and each one whose Tags2Index is not -1 runs its
        // handler. A tag matching no entry runs nothing.
        foreach (TagsIndex TI in TagsArray)
        {
            if (TI.Tags2Index(tags) != -1)
            {
                // The value returned by Tags2Index is used directly as the position in
                // ExecuteArray.
                ExecuteArray[TI.Tags2Index(tags)]();
            }
        }
    }

    //---------------------------------------------//
    //   投掷方式为：移动至操作地点
    //   Tag为：act_place
    //---------------------------------------------//
    void TagsActPlace()
    {
        // Parents the character to the object's land_pos. The rotation coroutine then turns it by
        // -10 degrees per frame toward the object's rotation.
        transform.parent = ShootedObj.GetComponent<act_place_con>().land_pos.transform;
        StartCoroutine(change_rotation(new Vector3(ShootedObj.transform.rotation.x, ShootedObj.transform.rotation.y, ShootedObj.transform.rotation.z), false));

        // With the object's BoxCollider disabled, the raycast cannot hit that object again while
        // the character sits on it.
        ShootedObj.GetComponent<BoxCollider>().enabled = false;
        if (ShootedObj.GetComponent<ClickPut>() != null)
        { ShootedObj.GetComponent<ClickPut>().PutText(false); }
        //   Player移动至可操作物体的操作地点
        StartCoroutine(to_act_place(new Vector3(ShootedObj.GetComponent<act_place_con>().land_pos.position.x, ShootedObj.GetComponent<act_place_con>().land_pos.position.y, ShootedObj.GetComponent<act_place_con>().land_pos.position.z), 10));
    }

    //  小画板地方的Start_Data
    void TagsActPlace2()
    {
        // Sets the object's get flag, then snaps the character to local (0, 0, 2) under land_pos
        // with no rotation before to_act_place starts gliding.
        ShootedObj.GetComponent<act_place2_con>().get = true;
        transform.parent = ShootedObj.GetComponent<act_place2_con>().land_pos.transform;
        transform.localPosition = new Vector3(0, 0, 2);
        transform.localRotation = Quaternion.identity;

        ShootedObj.GetComponent<BoxCollider>().enabled = false;
        if (ShootedObj.GetComponent<ClickPut>() != null)
        { ShootedObj.GetComponent<ClickPut>().PutText(false); }
        //   Player移动至可操作物体的操作地点
        StartCoroutine(to_act_place(new Vector3(ShootedObj.GetComponent<act_place2_con>().land_pos.position.x, ShootedObj.GetComponent<act_place2_con>().land_pos.position.y, ShootedObj.GetComponent<act_place2_con>().land_pos.position.z), 10));
    }

    //---------------------------------------------//
    //   投掷方式为：跳落至物体上
    //   Tag为：act_place3
    //---------------------------------------------//
    void TagsActPlace3()
    {
        transform.parent = ShootedObj.transform;
        // Picks a depth between the object's z and 2 units less. to_jump sets that z and hands
        // motion to the add_force component.
        float ran = UnityEngine.Random.Range(ShootedObj.transform.position.z, ShootedObj.transform.position.z - 2f);
        if (ShootedObj.GetComponent<ClickPut>() != null)
        { ShootedObj.GetComponent<ClickPut>().PutText(false); }
        StartCoroutine(to_jump(new Vector3(transform.position.x, ShootedObj.transform.position.y, ran), 10));
    }

    void TagsDoor()
    {
        // The target is moved to bfShootedObj first, because the calls below read it after
        // ShootedObj is cleared.
        bfShootedObj = ShootedObj; ShootedObj = null;

        // Children carrying StorePrefabs are moved between the two scene types with true, then the
        // character itself with false. After that the door's GoHouse runs and the character is
        // hidden.
        FindHandChild(transform, bfShootedObj.GetComponent<DoorCon>().DoorST, bfShootedObj.GetComponent<DoorCon>().OutST);
        GetComponent<StorePrefabs>().ObjMove(bfShootedObj.GetComponent<DoorCon>().DoorST, bfShootedObj.GetComponent<DoorCon>().OutST, false);
        bfShootedObj.GetComponent<DoorCon>().GoHouse();
        CloseAll();
    }

    /// <summary>
    /// Depth-first walk. A child with StorePrefabs gets ObjMove(ST1, ST2, true) and its own
    /// children are not visited. A child without it is searched recursively, and leaves without it
    /// are skipped.
    /// </summary>
    void FindHandChild(Transform parent,SceneType ST1,SceneType ST2)
    {
        foreach(Transform child in parent)
        {
            if(child.GetComponent<StorePrefabs>()!=null)
            {
                child.GetComponent<StorePrefabs>().ObjMove(ST1, ST2 ,true);
            }
            else
            {
                if(child.childCount!=0)
                {
                    FindHandChild(child, ST1, ST2);
                }
                else
                {
                    continue;
                }
            }
        }
    }

    //---------------------------------------------//
    //   投掷方式为：直接放置于物体位置
    //   Tag为：AniPlace
    //---------------------------------------------//
    void TagsAniPlace()
    {
        // Unlike TagsPlace, this snaps the character to the object's origin at once with no glide
        // and clears fly directly.
        transform.parent = ShootedObj.transform;
        transform.localRotation = Quaternion.identity;
        ShootedObj.GetComponent<BoxCollider>().enabled = false;
        transform.localPosition = Vector3.zero;
        //  做床上躺下动作
        if (ShootedObj.name == "床_pos")
        {
            ani.SetBool("sleep", true);
        }

        if (ShootedObj.GetComponent<ClickPut>() != null)
        { ShootedObj.GetComponent<ClickPut>().PutText(true); }
        bfShootedObj = ShootedObj;
        ShootedObj = null;
        ani.SetBool("fly", false);
    }


    //---------------------------------------------//
    //   投掷方法Tags为legal_view------课本子之类
    //---------------------------------------------//
    //   投掷方式为：抛物体：10f速度
    //   Tag为：Place
    //---------------------------------------------//
    void TagsPlace()
    {
        // Parents to the object, then glides to 0.25 below its y at its x and z. For example, an
        // object at (3, 1, 5) gives the target (3, 0.75, 5), reached at speed 10.
        transform.parent = ShootedObj.transform;
        transform.localRotation = Quaternion.identity;
        ShootedObj.GetComponent<BoxCollider>().enabled = false;
        // Landing on 床_pos sets sleep, which Update clears when the character is picked up again.
        if (ShootedObj.name=="床_pos")
        {
            ani.SetBool("sleep",true);
        }
        if (ShootedObj.GetComponent<ClickPut>() != null)
        { ShootedObj.GetComponent<ClickPut>().PutText(true); }
        StartCoroutine(toplace(new Vector3(ShootedObj.transform.position.x, ShootedObj.transform.position.y - 0.25f, ShootedObj.transform.position.z), 10));
    }

    //---------------------------------------------//
    //   投掷方法Tags为Slope-----------Back-Back1之类
    //   投掷方法Tags为legal_view------擦子
    //---------------------------------------------//
    //   投掷方法为：Random.Range(y-0.2f,y)中一点
    //---------------------------------------------//
    void TagsSlipe()
    {
        // For back or back1 with no parent, the landing point is the object's y and 5 units below
        // its z. For example, an object at y 2, z 10 gives target y 2, z 5.
        if ((ShootedObj.name == "back" || ShootedObj.name == "back1") && transform.parent == null)
        {
            StartCoroutine(toplace(new Vector3(transform.position.x, ShootedObj.transform.position.y, ShootedObj.transform.position.z - 5f), 10));
        }
        else
        {
            // Otherwise a random height within 0.2 below the object's y is used, keeping the
            // character's x.
            float high = UnityEngine.Random.Range(ShootedObj.transform.position.y, ShootedObj.transform.position.y - 0.2f);
            StartCoroutine(toplace(new Vector3(transform.position.x, high, ShootedObj.transform.position.z), 10));
        }
    }

    void TagsGround()
    {
        // The ground is a band from ClampDown to ClampUp, with depth tied to height as z = 5 * y.
        // With ClampUp 2 and ClampDown -3: release at y 3 glides to y 2, z 10; at y 0 it stays and
        // z becomes 0; at y -4 it glides to y -3, z -15.
        if (transform.position.y >= ClampUp)
        {
            StartCoroutine(toplace(new Vector3(transform.position.x, ClampUp, ClampUp * 5), 10));
        }
        if (this.transform.position.y < ClampUp)
        {
            if (transform.position.y > ClampDown)
            {
                this.transform.position = new Vector3(transform.position.x, transform.position.y, 5 * transform.position.y);
                bfShootedObj = ShootedObj;
                ShootedObj = null;
                ani.SetBool("fly", false);
            }
        }
        if (transform.position.y <= ClampDown)
        {
            StartCoroutine(toplace(new Vector3(transform.position.x, ClampDown, 5 * ClampDown), 10));
        }
    }

    private void SetClamp()
    {
        // Needs a scene object named HouseInfo that carries a HouseInfo component.
        ClampUp = GameObject.Find("HouseInfo").GetComponent<HouseInfo>().character_clamp_y_up;
        ClampDown = GameObject.Find("HouseInfo").GetComponent<HouseInfo>().character_clamp_y_down;
    }

    IEnumerator to_jump(Vector3 target_transform, float speed)
    {
        bfShootedObj = ShootedObj;
        ShootedObj = null;

        // The character jumps straight to the target depth, and add_force is enabled to take over
        // the motion.
        transform.position = new Vector3(transform.position.x,transform.position.y,target_transform.z);
        gameObject.GetComponent<add_force>().enabled = true;
        ani.SetBool("fly", false);

        yield return new WaitForSeconds(0.1f);
    }

    IEnumerator to_act_place(Vector3 target_transform, float speed)
    {
        // ShootedObj is cleared before the first yield, so the release dispatch in Update runs
        // only once.
        bfShootedObj = ShootedObj;
        ShootedObj = null;

        // First jumps to the object's z, then glides toward land_pos at speed units per second. It
        // stops when land_pos is reached or the character is picked up.
        transform.position = new Vector3(transform.position.x, transform.position.y,bfShootedObj.transform.position.z);

        //缓动移动Player值场景物体位置
        if (bfShootedObj.GetComponent<act_place_con>())
        {
            // Vector3 != uses Unity's approximate comparison, so the loop ends when MoveTowards
            // lands on the target.
            while (transform.position != bfShootedObj.GetComponent<act_place_con>().land_pos.transform.position && !hold)
            {
                transform.position = Vector3.MoveTowards(transform.position, bfShootedObj.GetComponent<act_place_con>().land_pos.transform.position, speed * Time.deltaTime);
                yield return 0;
            }
        }

        if (bfShootedObj.GetComponent<act_place2_con>())
        {
            while (transform.position != bfShootedObj.GetComponent<act_place2_con>().land_pos.transform.position && !hold)
            {
                transform.position = Vector3.MoveTowards(transform.position, bfShootedObj.GetComponent<act_place2_con>().land_pos.transform.position, speed * Time.deltaTime);
                yield return 0;
            }
        }

        // Fly is cleared and the scale set to 0.85 even if hold cut the glide short. ShootRay
        // restores scale 1 on the next pickup.
        ani.SetBool("fly", false);
        transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
    }

    IEnumerator toplace(Vector3 target_transform, float speed)
    {
        bfShootedObj = ShootedObj;
        ShootedObj = null;
        // Depth is set at once and only x and y are animated, so the distance test measures the
        // remaining x-y gap. For example, going from y 0 to y 3 at speed 10 takes about 0.3
        // seconds of frames.
        transform.position = new Vector3(transform.position.x, transform.position.y, target_transform.z);
        while (Vector3.Distance(this.transform.position, target_transform) > 0.1f && !hold)
        {
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(target_transform.x, target_transform.y, transform.position.z), speed * Time.deltaTime);
            yield return 0;
        }
        // Fly is cleared only while the animator is active and enabled.
        if (ani != null && ani.isActiveAndEnabled)
        {
            ani.SetBool("fly", false);
        }
        yield return new WaitForSeconds(0.1f);
    }

    public void ShootRay()
    {
        // Turns off the add_force enabled by to_jump and starts coroutines that turn rotation back
        // and scale to 1. Update calls this every held frame, so new coroutines start each frame.
        GetComponent<add_force>().enabled = false;
        StartCoroutine(change_rotation(new Vector3(0, 0, 0), true));
        StartCoroutine(change_scale(new Vector3(1, 1, 1), 5));

        RaycastHit hitInfo;
        // The ray runs 200 units along +z and hits only layers in mask. A miss leaves ShootedObj
        // unchanged.
        if (Physics.Raycast(this.transform.position, Vector3.forward, out hitInfo, 200, mask))
        {
            Debug.DrawLine(this.transform.position, hitInfo.point);
            switch (hitInfo.collider.tag)
            {
                // A door is flagged open on its DoorCon as soon as the ray hits it.
                case "Door":
                    ShootedObj = hitInfo.collider.gameObject;
                    hitInfo.collider.gameObject.GetComponent<DoorCon>().isOpen = true;
                    break;
                default:
                    ShootedObj = hitInfo.collider.gameObject;
                    break;
            }
        }
    }


    /// <summary>
    /// The loops compare transform.rotation.z, the quaternion's z component, not an angle; each
    /// frame turns 10 degrees about z. With back true it turns positive until that component
    /// reaches target_.z, then snaps to identity. With back false it turns negative until it falls
    /// to target_.z or hold is set.
    /// </summary>
    IEnumerator change_rotation(Vector3 target_,bool back)
    {
        if (back)
        {
            while (transform.rotation.z < target_.z)
            {
                transform.transform.Rotate(0, 0, 10.0f);
                yield return 0;
            }
           transform.localRotation = Quaternion.identity;
        }
        else
        {
            while (transform.rotation.z > target_.z && !hold)
            {
                transform.transform.Rotate(0, 0, -10.0f);
                yield return 0;
            }
        }
    }

    /// <summary>
    /// ShootRay calls this with target 1 and speed 5. From the 0.85 scale set by to_act_place the
    /// vector distance is about 0.26, so restoring takes roughly 0.05 seconds.
    /// </summary>
    IEnumerator change_scale(Vector3 target_, float speed)
    {
        // Moves the scale at speed units per second and snaps exactly to the target once x and y
        // are within 0.01.
        while (Mathf.Abs(transform.localScale.x - target_.x) > 0.01f || Mathf.Abs(transform.localScale.y - target_.y) > 0.01f)
        {
            transform.localScale = Vector3.MoveTowards(transform.localScale, target_, speed * Time.deltaTime);
            yield return 0;
        }
        transform.localScale = target_;
    }

    //---------------------------------------------//
    //   角色靠近屏幕边缘时移动相机
    //---------------------------------------------//
    public void CameraMove()
    {
        // The camera scrolls only when the character is in the outer quarter of the view; the
        // viewport x is passed on. For example, x 0.1 calls moveleft(0.1).
        if (Camera.main.WorldToViewportPoint(transform.position).x < 0.25)
        {
            // Needs an object named "Main Camera" carrying CameraControl.
            GameObject.Find("Main Camera").GetComponent<CameraControl>().moveleft(Camera.main.WorldToViewportPoint(transform.position).x);
        }
        if (Camera.main.WorldToViewportPoint(transform.position).x > 0.75)
        {
            GameObject.Find("Main Camera").GetComponent<CameraControl>().moveright(Camera.main.WorldToViewportPoint(transform.position).x);
        }
    }

   public void PlayLeftHand(bool MakeUp)
    {
        ani.SetBool("left", MakeUp);
    }

   public void PlayRightHand(bool MakeUp)
    {
        ani.SetBool("right", MakeUp);
    }


    //------------被摸
    public void PlayerTouch()
    {
        // Touches are ignored while sleeping. Each touch alternates tou1 and tou2, with PlayerType
        // and the PutText entry set to 0 or 1 to match.
        if(!ani.GetBool("sleep"))
        {
            if (!isTou1)
            {
                isTou1 = true;
                ani.SetTrigger("tou1");
            if (GetComponent<show_dialog>() != null)
                    GetComponent<show_dialog>().PlayerType = 0;
                PutText(0);
            }
            else
            {
                isTou1 = false;
                ani.SetTrigger("tou2");
            if (GetComponent<show_dialog>() != null)
                    GetComponent<show_dialog>().PlayerType = 1;
                PutText(1);
        }
            // The character's own BoxCollider stays off for one second until RetBox turns it back
            // on.
            GetComponent<BoxCollider>().enabled = false;
            StartCoroutine(RetBox());
        }
    }

    IEnumerator RetBox()
    {
        yield return new WaitForSeconds(1);
        gameObject.GetComponent<BoxCollider>().enabled = true;
    }

    public void PlayerHold()
    {
        // While fly is set, repeated calls do nothing; the landing code clears fly. Entry 2 is
        // used for hold.
        if(!ani.GetBool("fly"))
        {
            ani.SetBool("fly", true);
        if (GetComponent<show_dialog>() != null)
                GetComponent<show_dialog>().PlayerType = 2;
            PutText(2);
        }
    }

    /// <summary>
    /// Index i selects the PlayLoadInfo entry: 0 and 1 for the two touches, 2 for hold, so that
    /// list needs at least three entries. FileStartCreate.bGoEductaion chooses which of the entry's
    /// two fields goes to PlaySetAudio.
    /// </summary>
    public void PutText(int i)
    {
        if (GetComponent<show_dialog>() != null)
        {
            GetComponent<show_dialog>().show(false);
            if (FileStartCreate.bGoEductaion)
            {
                GetComponent<show_dialog>().PlaySetAudio(GetComponent<CharactObjectGet>().PlayLoadInfo[i].发音文件);
            }
            else
            {
                GetComponent<show_dialog>().PlaySetAudio(GetComponent<CharactObjectGet>().PlayLoadInfo[i].动作);
            }
            
            GetComponent<show_dialog>().isFirst = false;
        }
    }

    //  关闭所有旧的背景显示
    public void CloseAll()
    {
        // Hides the character after a door change. It turns off the sprite, the collider and the
        // first child, each only if present.
        if (GetComponent<SpriteRenderer>() != null)
        {
            GetComponent<SpriteRenderer>().enabled = false;
        }
        if (GetComponent<BoxCollider>() != null)
        {
            GetComponent<BoxCollider>().enabled = false;
        }
        if (transform.childCount != 0)
        {
            transform.GetChild(0).gameObject.SetActive(false);
        }
    }
}
