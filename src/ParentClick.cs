/*
 * Checks a tapped answer button against ParentChoose.num: a match plays clips[0] and, after 0.3 s,
 * hides parents and shows nextParents, while a miss plays clips[1] and fires the isTri trigger on
 * MyAni.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParentClick : MonoBehaviour
{
    public GameObject parents;
    public GameObject nextParents;
    public Animator MyAni;
    public int nums;
    public AudioClip[] clips;
    public AudioSource AuSou;
    void Start()
    {

    }

    void Update()
    {

    }

    public void click()
    {
        if (nums == ParentChoose.num)
        {
            AuSou.clip =clips[0];
            AuSou.Play();
            // Invoke finds InvokeClick by name, so renaming that method stops the page switch
            // without any compile error.
            Invoke("InvokeClick", 0.3f);
        }
        else
        {
            AuSou.clip = clips[1];
            AuSou.Play();
            MyAni.SetTrigger("isTri");
        }
    }
    public void InvokeClick()
    {
        parents.SetActive(false);
        nextParents.SetActive(true);
        QuitBtCon.MainUILevel = false;
    }

}
