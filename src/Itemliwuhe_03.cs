/*
 * A gift box that opens on a click through Showliwu. Showliwu plays the effects and releases a
 * random gift from ChildObj. It sets the gift's par to this box's name and replaces the box's name
 * with the gift's in StoreStringWaijing, so Itemliwu_03.Reborn can swap them back later. Its
 * SetMask builds the same mask as the other gift items.
 */
using UnityEngine;
using System.Collections;

public class Itemliwuhe_03 : Item {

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
    public override void ItemClick()
    {
        count++;
        if (As != null)
        {
            As.Play();
        }
        // With islianji set, clicks 1 and 2 fire "go" as a trigger, and click 3 fires "turn",
        // opens the box and sets count back to 0. Otherwise the first click opens it.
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
                    Am.SetTrigger("go");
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
        // isOpen is set before the first wait, so later clicks during the WaitTime delay and the
        // last second start nothing new.
        isOpen = true;
        for (int a = 0; a < ps.Length; a++)
        {
            ps[a].Play();
        }
        GameObject obj = Instantiate(smoke);
        obj.transform.localScale = Vector3.one * 1.2f;
        obj.transform.position = new Vector3(transform.position.x, this.pos.transform.position.y, transform.position.z);
        // psPar is detached so its particles outlive the box.
        psPar.parent = null;
        yield return new WaitForSeconds(WaitTime);
        // No check is made for gifts already out, so any index from 0 to ChildObj.Length - 1 can
        // be picked, including one that is already active.
        int i = Random.Range(0, ChildObj.Length);
        ChildObj[i].GetComponent<Itemliwu_03>().par = this.gameObject.name;
        ChildObj[i].SetActive(true);
        // The box's name is replaced by the gift's, so the stored list holds only one of the pair
        // at a time.
        PrefabsManage.RemoveString(this.gameObject.name, GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringWaijing);
        PrefabsManage.AddString(ChildObj[i].name, GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringWaijing);
        ChildObj[i].transform.parent = null;
        // The box is scaled to zero to hide it until it is destroyed one second later.
        transform.localScale = Vector3.zero;
        yield return new WaitForSeconds(1);
        Destroy(this.gameObject);
    }
}
