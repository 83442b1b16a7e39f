/*
 * Serializable data record with no behaviour: public string fields, boolean flags and one integer
 * field. A serializer that matches public fields by exact name can fill it.
 */
using System;

[Serializable]
public class ItemInfo
{
    public string 中文;
    public string 拼音;
    public string 名字;
    public string 西班牙语;
    public string 序号;
    public string 德语;
    public string 法语;
    public string 阿拉伯语;
    public string 日语;
    public string ID;
    public bool hand;
    public bool mouth;
    public bool drink;
    public bool head;
    public int 食物颜色;
    public bool 矫正;
    public bool 动画;
    public bool 叠加;
    public string 切片;
    public string 英文;
    public string 发音文件;
    public string 俄语;
    public string 葡萄牙语;
    public string 韩语;
    public string 泰语;
}
