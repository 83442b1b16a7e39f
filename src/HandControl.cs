/*
 * Raises a hand animation and manages what the hand holds. Update sets the Animator's "left" or
 * "right" bool from isStartUp and then clears isStartUp. Another script must therefore set it
 * every frame to keep the hand raised.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class HandControl : MonoBehaviour {

    public bool isStartUp;
    public Animator Ani;
    public bool isLeft;
    public BoxCollider BoxC;
    public GameObject Parent;

	// Use this for initialization
	void Start () {
        isStartUp = false;
        BoxC = GetComponent<BoxCollider>();
	}
	
	// Update is called once per frame
	void Update () {
        if (isStartUp == true)
        {
            if (isLeft == true)
            {
                TakeLeftUp(true);
            }
            else
            {
                TakeRightUp(true);
            }
        }
        else
        {
            if (isLeft == true)
            {
                TakeLeftUp(false);
            }
            else
            {
                TakeRightUp(false);
            }
        }

        isStartUp = false;
        if (BoxC.enabled == false && transform.childCount == 0)
        {
            BoxC.enabled = true;
        }

        // While the hand holds a child its collider is off; the check above turns it back on once
        // the hand is empty. The first child's local rotation is reset each frame unless that
        // child carries qiqiu_con.
        if (transform.childCount != 0)
        {
            BoxC.enabled = false;
            if (transform.GetChild(0).GetComponent<qiqiu_con>() == null)
            {
                transform.GetChild(0).transform.localRotation = Quaternion.identity;
            }
        }
    }

    public void TakeLeftUp(bool MakeUp)
    {
        // The bool is written only when it differs from the current value.
        if (Ani.GetBool("left") != MakeUp)
        {
            Ani.SetBool("left", MakeUp);
        }
    }

    public void TakeRightUp(bool MakeUp)
    {
        if (Ani.GetBool("right") != MakeUp)
        {
            Ani.SetBool("right", MakeUp);
        }
    }

    public Vector3 GetLocalPos()
    {
        // Returns the world-space offset from Parent, not rotated or scaled into Parent's local
        // space.
        return this.transform.position - Parent.transform.position;
    }

    public string GetParentName()
    {
        return Parent.name;
    }
}
