using UnityEngine;

public class AmtOn1 : MonoBehaviour
{
    public Animator an1;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame, so Change is true exactly while any child is attached.
        if (transform.childCount != 0)
        {
            an1.SetBool("Change", true);
        }
        else
        {
            an1.SetBool("Change", false);
        }
    }
}
