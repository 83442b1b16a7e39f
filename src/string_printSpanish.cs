/*
 * On start, copies the 西班牙语 string into the TextMesh from character, static or item info on the
 * grandparent. The branch follows the parent's Dialog_con flags, and each branch sets sorting
 * order 6.
 */
using UnityEngine;

public class string_printSpanish : MonoBehaviour
{
    public GameObject dialog;
    public TextMesh text_en;
    public SpriteRenderer mian_sprite;




    // Use this for initialization 
    void Start()
    {
        // The parent must carry Dialog_con, and the grandparent must carry the data component the
        // flags select.
        if (transform.parent.GetComponent<Dialog_con>().isChracter)
        {
            text_en.text = transform.parent.parent.GetComponent<CharactObjectGet>().PlayLoadInfo[transform.parent.parent.GetComponent<show_dialog>().PlayerType].西班牙语;
            text_en.transform.GetComponent<MeshRenderer>().sortingOrder = 6;
        }
        else if (transform.parent.GetComponent<Dialog_con>().isStatic)
        {
            text_en.text = transform.parent.parent.GetComponent<StaticObjGet>().StaticLoadInfo.西班牙语;
            text_en.transform.GetComponent<MeshRenderer>().sortingOrder = 6;
        }
        else
        {
            // This is the default when neither isChracter nor isStatic is set.
            text_en.text = transform.parent.parent.GetComponent<ObjectGetInfo>().ItemLoadInfo.西班牙语;
            text_en.transform.GetComponent<MeshRenderer>().sortingOrder = 6;
        }

    }

}
