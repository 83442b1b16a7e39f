/*
 * A gift box. Start runs the shared Item setup but loads no saved position, and ItemClick counts
 * clicks and opens the box through Showliwu. Showliwu plays the effects, releases one gift from
 * ChildObj that is not already active, adds the gift's name to StoreStringWaijing and destroys the
 * box. OnDisable lowers diuliwu.number, so the box stops counting toward the drop limit once it is
 * gone.
 */
using UnityEngine;
using System.Collections;

public class Itemliwuhe_02 : Item {

    public Transform psPar;
    public ParticleSystem[] ps;
    public GameObject smoke;
    public GameObject pos;
    public GameObject[] ChildObj;
    public AudioSource As;
    public Animator Am;
    public float WaitTime;
    public int count;
    public bool islianji;
    bool isOpen;
    void Start()
    {
        isReborn = false;
        isFirst = false;
        GeneralTags();
        ClampUp = GameObject.Find("HouseInfo").GetComponent<HouseInfo>().character_clamp_y_up;
        ClampDown = GameObject.Find("HouseInfo").GetComponent<HouseInfo>().character_clamp_y_down;
        AddTags();
        LoadPosInfo();
        if (GetComponent<ObjectGetInfo>() != null)
        {
            GetComponent<ObjectGetInfo>().get_info();
        }
        if (GetComponent<ObjectGetInfo>() != null)
        {
            SetAttribute();
        }
        SetMask();
    }

    /// <summary>
    /// This is left empty, so the box never loads a saved position.
    /// </summary>
    public override void LoadPosInfo()
    {
    }

    public override void SetMask()
    {
        mask |= (1 << 20);
        mask |= (1 << 17);
        mask |= (1 << 9);
        mask |= (1 << 11);
        mask |= (1 << 14);
        mask |= (1 << 18);
        mask |= (1 << 15);
        mask |= (1 << 26);
        if (loadInfo != null)
        {
            if (loadInfo.mouth)
            {
                mask |= (1 << 19);
            }
            if (loadInfo.head)
            {
                mask |= (1 << 23);
            }

            if (loadInfo.叠加 && GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().ST == SceneType.SuperMarket)
                StartCoroutine(OpenMixRay());
        }

        if (loadInfo != null)
        {
            FoodColor = loadInfo.食物颜色;
        }
    }

    /// <summary>
    /// Destroying the box still runs OnDisable, so the drop count falls on this path as well.
    /// </summary>
    public override void Reborn()
    {
        Destroy(gameObject);
    }
    public override void ItemClick()
    {
        count++;
        if (As != null)
        {
            As.Play();
        }
        // With islianji set, clicks 1 and 2 only set "go", and click 3 fires "turn", opens the box
        // and sets count back to 0. Without islianji the first click opens it.
        if (islianji)
        {
            if (count == 3)
            {
                if (Am != null)
                {
                    Am.SetTrigger("turn");
                }
                StartCoroutine(Showliwu());
                count = 0;
            }
            else
            {
                if (Am != null)
                {
                    Am.SetBool("go", true);
                }
            }
        }
        else
        {
            StartCoroutine(Showliwu());
        }
    }

    public IEnumerator Showliwu()
    {
        // A box opens once; a click during the wait before it goes opens nothing more.
        if (isOpen) yield break;
        isOpen = true;
        for (int a = 0; a < ps.Length; a++)
        {
            ps[a].Play();
        }
        // The smoke sits at the box's x and z but at the height of pos, scaled to 1.2.
        GameObject obj = Instantiate(smoke);
        obj.transform.localScale = Vector3.one * 1.2f;
        obj.transform.position = new Vector3(transform.position.x, this.pos.transform.position.y, transform.position.z);
        // psPar is detached so its particles are not destroyed with the box one second later.
        psPar.parent = null;
        yield return new WaitForSeconds(WaitTime);
        // GameObject.Find sees only active objects, so gifts still inactive under the box count as
        // not in the scene. Example: with three gifts and two already out, the loop rerolls until
        // it picks the third.
        int i = Random.Range(0, ChildObj.Length);
        // A gift already in the scene is not given twice; when every one is out, the box opens empty.
        while (GameObject.Find(ChildObj[i].name) != null && System.Array.Exists(ChildObj, c => GameObject.Find(c.name) == null))
        {
            i = Random.Range(0, ChildObj.Length);
        }
        if (GameObject.Find(ChildObj[i].name) == null)
        {
            ChildObj[i].GetComponent<Itemliwu_02>().par = this.gameObject.name;
            ChildObj[i].SetActive(true);
            // The position is zeroed while the gift is still parented, so it appears at the box's
            // position before it is detached.
            ChildObj[i].transform.localPosition = Vector3.zero;

            PrefabsManage.AddString(ChildObj[i].name, GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringWaijing);
            // The gift is detached so that destroying the box does not take it along.
            ChildObj[i].transform.parent = null;
        }
        // The box is scaled to zero to hide it during the last second before it is destroyed.
        transform.localScale = Vector3.zero;
        yield return new WaitForSeconds(1);
        Destroy(this.gameObject);
    }
    void OnDisable()
    {
        diuliwu.number--;
    }
}
