/*
 * Writes the 葡萄牙语 string into the TextMesh once at start. Dialog_con flags on the parent choose
 * whether it comes from character, static or item data on the grandparent.
 */
using UnityEngine;

public class string_printProtuguese : MonoBehaviour
{
    public GameObject dialog;
    public TextMesh text_en;
    public SpriteRenderer mian_sprite;




    // Use this for initialization 
    void Start()
    {
        // Character data comes first and static data second. Anything with neither flag falls
        // through to ObjectGetInfo's ItemLoadInfo.
        if (transform.parent.GetComponent<Dialog_con>().isChracter)
        {
            text_en.text = transform.parent.parent.GetComponent<CharactObjectGet>().PlayLoadInfo[transform.parent.parent.GetComponent<show_dialog>().PlayerType].葡萄牙语;
            // Every branch sets the same sorting order 6, so the text layers the same whichever
            // source supplied it.
            text_en.transform.GetComponent<MeshRenderer>().sortingOrder = 6;
        }
        else if (transform.parent.GetComponent<Dialog_con>().isStatic)
        {
            text_en.text = transform.parent.parent.GetComponent<StaticObjGet>().StaticLoadInfo.葡萄牙语;
            text_en.transform.GetComponent<MeshRenderer>().sortingOrder = 6;
        }
        else
        {
            text_en.text = transform.parent.parent.GetComponent<ObjectGetInfo>().ItemLoadInfo.葡萄牙语;
            text_en.transform.GetComponent<MeshRenderer>().sortingOrder = 6;
        }

    }

}
