/*
 * Serializable data record of string fields, including ID and 发音文件, plus three boolean flags; it
 * has no behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class StaticObjectInfo
{
    public string 动作;
    public string 中文;
    public string 拼音;
    public string 西班牙语;
    public string 英文;
    public string 序号;
    public string 德语;
    public string 法语;
    public string 阿拉伯语;
    public string 日语;
    public string ID;
    public string 发音文件;
    public bool 点击触发;
    public bool 指定位置触发;
    public bool 自动触发;
    public string 俄语;
    public string 葡萄牙语;
    public string 韩语;
    public string 泰语;
}
