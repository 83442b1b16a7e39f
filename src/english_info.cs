/*
 * Serializable record pairing english and chinese strings under a float ID.
 */
using UnityEngine;

[System.Serializable]  //标记为可序列化的类
public class english_info
{
    public float ID;
    public string english;
    public string chinese;
}
