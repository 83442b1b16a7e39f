/*
 * Times a spawned bubble's life. It counts seconds while the parent show_dialog's touch is false,
 * destroys itself after 1.5 seconds, and each frame resets its scale and rotation.
 */
using UnityEngine;

//对话框控制
public class Dialog_con : MonoBehaviour {
    public int num;
    public bool isDestroy;
    private float curtime;
    public bool isStatic;
    public bool isChracter;

    // Use this for initialization
    void Start() {
        curtime = 0f;
    }

    // Update is called once per frame
    void Update() {
        if (!transform.parent.GetComponent<show_dialog>().touch)
        {
            curtime += Time.deltaTime;
            if (curtime >= 1.5f)
            {
                des();
            }
        }
        else
        {
            // Any frame with touch true restarts the count, so the 1.5 seconds must be continuous.
            curtime = 0f;
        }
        // Local scale is reset whenever world x scale isn't 1, and world rotation is forced to
        // identity so the bubble doesn't turn with its parent.
        if (transform.lossyScale.x != 1)
        {
            transform.localScale = Vector3.one;
        }
        transform.rotation = Quaternion.identity;
    }

    void des()
    {
        // Before destroying itself, clears had_ on the parent's some_bulid, if some_bulid is set.
        if (transform.parent.GetComponent<show_dialog>().some_bulid != null)
        {
            transform.parent.GetComponent<show_dialog>().some_bulid.GetComponent<had_dialog>().had_ = false;

        }
        Destroy(gameObject);
    }
}
