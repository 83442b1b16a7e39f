/*
 * Each frame, sets the anim "isGo" and "isBack" flags and shows or hides huan from
 * LostScript.isLost. While not lost, with no house loaded and a nonempty GameManage Housename, the
 * previous state is kept.
 */
using UnityEngine;

public class GetBack : MonoBehaviour
{
    public Animator anim;
    public GameObject huan;
	void Start()
	{
		
	}
	void Update()
	{
        if (!LostScript.GetInstance().isLost)
        {
            if (Scene_change.isHouseLoad || GameObject.Find("GameManage").GetComponent<Scene_change>().Housename == string.Empty)
            {
                anim.SetBool("isGo", true);
                anim.SetBool("isBack", false);
                huan.SetActive(true);
            }

        }
        else
        {
            anim.SetBool("isGo", false);
            anim.SetBool("isBack", true);
            huan.SetActive(false);
        }

    }
}
