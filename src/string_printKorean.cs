/*
 * Fills the TextMesh once at start with the 韩语 string, read from a data component on the
 * grandparent object. Flags on the parent's Dialog_con pick which component supplies it.
 */
using UnityEngine;

public class string_printKorean : MonoBehaviour
{
    public GameObject dialog;
    public TextMesh text_en;
    public SpriteRenderer mian_sprite;




    // Use this for initialization 
    void Start()
    {
        // isChracter is checked first, so it wins when isStatic is also set. show_dialog's
        // PlayerType on the grandparent picks the PlayLoadInfo entry.
        if (transform.parent.GetComponent<Dialog_con>().isChracter)
        {
            text_en.text = transform.parent.parent.GetComponent<CharactObjectGet>().PlayLoadInfo[transform.parent.parent.GetComponent<show_dialog>().PlayerType].韩语;
            // Sorting order 6 draws the text over renderers with lower orders in its layer.
            text_en.transform.GetComponent<MeshRenderer>().sortingOrder = 6;
        }
        else if (transform.parent.GetComponent<Dialog_con>().isStatic)
        {
            text_en.text = transform.parent.parent.GetComponent<StaticObjGet>().StaticLoadInfo.韩语;
            text_en.transform.GetComponent<MeshRenderer>().sortingOrder = 6;
        }
        else
        {
            text_en.text = transform.parent.parent.GetComponent<ObjectGetInfo>().ItemLoadInfo.韩语;
            text_en.transform.GetComponent<MeshRenderer>().sortingOrder = 6;
        }

    }

}
