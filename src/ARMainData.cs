/*
 * On its first frame, collects the scene objects that carry an AssignTexture component and picks
 * the one whose texname matches the data name held in the shared static SceneData. It hides that
 * object and starts a coroutine that slides this object along x toward it. When the slide ends,
 * the coroutine spawns smoke and reveals the target: with a squash-and-bounce scale animation when
 * sd.IsHouse() is true, or recentred in front of the camera when sd.isMonster is set. It then
 * writes "Main" and an empty data name back into sd, so the static sd carries the request in and
 * is cleared afterwards.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ARMainData : MonoBehaviour {

    [SerializeField]
    public static SceneData sd=new SceneData();
    public List<GameObject> objs = new List<GameObject>();
    public GameObject target;
    public GameObject smokes;
    public GameObject smoke3;
    private bool isFirst;

	// Use this for initialization
	void Start () {       
        isFirst = true;
	}
	
    void Update () {
        // isFirst is set in Start and cleared after the scan, so the object list is built and the
        // move started exactly once.
        if (isFirst)
        {
            // FindObjectsOfType returns only active Transforms, so inactive objects with
            // AssignTexture are not collected.
            object[] _transforms = FindObjectsOfType(typeof(Transform));
            foreach (Transform _transform in _transforms)
            {
                if (_transform.GetComponent<AssignTexture>() != null)
                {
                    objs.Add(_transform.gameObject);
                }
            }
            move_ar_thing();
            isFirst = false;

        }




    }

    void move_ar_thing()
    {
        find_kids();
        
        // If no texname matched, target keeps whatever it already held, null unless set in the
        // Inspector, and nothing is hidden or moved.
        if (target != null)
        {
            target.gameObject.SetActive(false);
            StartCoroutine(move_camera());
        }
    }
    void find_kids()
    {
        for (int i = 0; i < objs.Count; i++)
        {
            // Later matches overwrite earlier ones, so with duplicate texnames the last in list
            // order wins, and that order comes from FindObjectsOfType, which Unity does not
            // guarantee.
            if (objs[i].GetComponent<AssignTexture>().texname == sd.GetDataName ())
            {
                target = objs[i];
            }
        }
    }
    IEnumerator move_camera()
    {
        // Runs until this object's x is within 0.09 of the target's x, or until x leaves the open
        // range between the CameraControl clamp bounds; hitting a bound ends the slide early, and
        // starting outside the range skips it.
        while (Mathf.Abs(transform.position.x - target.transform.position.x) > 0.09f && (transform.position.x > GetComponent<CameraControl>().camera_clamp_x_left && transform.position.x < GetComponent<CameraControl>().camera_clamp_x_right))
        {
            // Moves at most 25 units per second, along x only; y and z are kept.
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(target.transform.position.x, transform.position.y, transform.position.z), 25 * Time.deltaTime);
            yield return null;
            Debug.Log(target.transform.position.x);
        }
        if (sd.IsHouse())
        {
            // Smoke is placed 1.5 above the target and 4 units toward negative z; its uniform
            // scale comes from the target's should_show.smoke_scale.
            GameObject ins = Instantiate(smoke3, new Vector3(target.transform.position.x, target.transform.position.y+1.5f, target.transform.position.z-4), transform.rotation);
            ins.transform.localScale = new Vector3(target.GetComponent<should_show>().smoke_scale, target.GetComponent<should_show>().smoke_scale, target.GetComponent<should_show>().smoke_scale);
            yield return new WaitForSeconds(0.25f);

            target.gameObject.SetActive(true);
            // The scale is saved before zeroing so the bounce can lerp relative to it and restore
            // it exactly at the end.
            Vector3 allvec = target.transform.localScale;
            target.transform.localScale = Vector3.zero;
            yield return new WaitForSeconds(0.3f);
            // 51 steps in four phases: 0.3x to 1.3x for i 0–20 (t = i*0.05), 1.3x to 0.8x for
            // 21–30, 0.8x to 1.1x for 31–40, and 1.1x back to 1x for 41–50. For example, i = 10
            // gives t = 0.5 and 0.8x. Each 0.005 s wait lasts at least one frame.
            for (int i = 0; i < 51; i++)
            {
                if (i < 21)
                {
                    Vector3 mid = Vector3.Lerp(allvec * 0.3f, allvec * 1.3f, i * 0.05f);
                    // z is held at 1 during the bounce; only x and y follow the curve.
                    target.transform.localScale = new Vector3(mid.x,mid.y,1);
                    yield return new WaitForSeconds(0.005f);
                }
                else if (i < 31)
                {
                    Vector3 mid = Vector3.Lerp(allvec * 1.3f, allvec * 0.8f, (i - 20) * 0.1f);
                    target.transform.localScale = new Vector3(mid.x, mid.y, 1);
                    yield return new WaitForSeconds(0.005f);

                }
                else  if (i < 41)
                {
                    Vector3 mid = Vector3.Lerp(allvec * 0.8f, allvec * 1.1f, (i - 30) * 0.1f);
                    target.transform.localScale = new Vector3(mid.x, mid.y, 1);
                    yield return new WaitForSeconds(0.005f);
                }
                else
                {
                    Vector3 mid = Vector3.Lerp(allvec * 1.1f, allvec, (i - 40) * 0.1f);
                    target.transform.localScale = new Vector3(mid.x, mid.y, 1);
                    yield return new WaitForSeconds(0.005f);
                }
            }
            // Puts back the exact saved scale, including its z.
            target.transform.localScale = allvec;
        }
        else if(sd.isMonster)
        {
            // Places the target at the main camera's viewport centre, at distance 0 from the
            // camera, before spawning the smoke there.
            target.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, 0));
            GameObject ins = Instantiate(smokes, new Vector3(target.transform.position.x, target.transform.position.y + 1f, target.transform.position.z-6), transform.rotation);
            ins.transform.localScale = new Vector3(target.GetComponent<should_show>().smoke_scale, target.GetComponent<should_show>().smoke_scale, target.GetComponent<should_show>().smoke_scale);
            yield return new WaitForSeconds(0.25f);
        
            target.gameObject.SetActive(true);
            // Clears the flag, so the next run takes the default branch unless isMonster is set
            // again.
            sd.isMonster = false;
        }
        else
        {
            GameObject ins = Instantiate(smokes, new Vector3(target.transform.position.x, target.transform.position.y + 1f, target.transform.position.z-6), transform.rotation);
            ins.transform.localScale = new Vector3(target.GetComponent<should_show>().smoke_scale, target.GetComponent<should_show>().smoke_scale, target.GetComponent<should_show>().smoke_scale);
            yield return new WaitForSeconds(0.25f);
    
            target.gameObject.SetActive(true);
        }
        // All three branches reach this point, so the shared SceneData always ends with scene
        // "Main" and an empty data name.
        sd.SetSceneName("Main");
        sd.SetDataName(string.Empty);
      
        yield break;
    }
}
