/*
 * Declares an empty MonoBehaviour; attaching it adds no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class DotDestroy : MonoBehaviour
{

}
