/*
 * Sets the TextMesh to the 俄语 string from the grandparent's loaded info when the object starts.
 * The source is chosen by Dialog_con flags on the parent: character, then static, then item.
 */
using UnityEngine;

public class string_printRussian : MonoBehaviour
{
    public GameObject dialog;
    public TextMesh text_en;
    public SpriteRenderer mian_sprite;




    // Use this for initialization 
    void Start()
    {
        if (transform.parent.GetComponent<Dialog_con>().isChracter)
        {
            // PlayLoadInfo is indexed by the grandparent's show_dialog PlayerType, so each player
            // type can show its own text.
            text_en.text = transform.parent.parent.GetComponent<CharactObjectGet>().PlayLoadInfo[transform.parent.parent.GetComponent<show_dialog>().PlayerType].俄语;
            text_en.transform.GetComponent<MeshRenderer>().sortingOrder = 6;
        }
        else if (transform.parent.GetComponent<Dialog_con>().isStatic)
        {
            // Reached only when isChracter is false.
            text_en.text = transform.parent.parent.GetComponent<StaticObjGet>().StaticLoadInfo.俄语;
            text_en.transform.GetComponent<MeshRenderer>().sortingOrder = 6;
        }
        else
        {
            text_en.text = transform.parent.parent.GetComponent<ObjectGetInfo>().ItemLoadInfo.俄语;
            text_en.transform.GetComponent<MeshRenderer>().sortingOrder = 6;
        }

    }

}
