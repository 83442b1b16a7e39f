using UnityEngine;

//对话框检测
public class had_dialog : MonoBehaviour
{
    /// <summary>
    /// Dialog_con sets this to false when a bubble is destroyed.
    /// </summary>
    public bool had_;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
