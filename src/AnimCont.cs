using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the animator only while the AR_show on obj reports isTrue, so the animation starts after
/// the character is revealed.
/// </summary>
public class AnimCont : MonoBehaviour 
{
    public GameObject obj;
    public Animator ani;
    // Use this for initialization
    void Start()
    {
       
    }
    // Update is called once per frame
    void Update()
    {
        if (obj.GetComponent<AR_show>().isTrue)
        {
            ani.enabled = true;
        }
        else
        {
            ani.enabled = false;
        }
    }

}
