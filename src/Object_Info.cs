/*
 * Serializable data record for one object, made of a name, an ID, boolean flags and strings; it
 * has no logic.
 */
using UnityEngine;

[System.Serializable]
public class Object_Info
{
    public string 名字;
    public string ID;
    public bool hand;
    public bool mouth;
    public bool drink;
    public bool head;
    public bool 矫正;
    public bool 动画;
    public bool 叠加;
    public string 切片;
    public string 合成对象;
    public string 合成结果;
}
