/*
 * Maps getname to one of six monster slots and runs this class's own ActiveAR. Unlike the base
 * version, it skips the photo check and always shows the effect.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//小怪场景
public class MonsterChange : Scene_change
{
    void Update()
    {
        switch (getname)
        {
            case "AR_BigBig":
                {
                    ActiveAR(1);
                    break;
                }
            case "AR_LongLeg":
            {
                ActiveAR(2);
                break;
            }
            case "AR_FatMan":
            {
                ActiveAR(3);
                break;
            }
            case "AR_XiaoLongXia":
            {
                ActiveAR(4);
                break;
            }
            case "AR_CatMonster":
            {
                ActiveAR(5);
                    break;
            }
            case "AR_DaZuiHou":
            {
                ActiveAR(6);
                    break;
            }
            default:
                break;
        }
    }
    
    /// <summary>
    /// Because this ActiveAR(int) is declared in the derived class, C# overload resolution picks it
    /// over the base ActiveAR(int, bool) for the calls above. It resets slots 1 and up and puts
    /// ToonMagic 128 units above the slot's first child at a fixed 0.1 scale. Three seconds later
    /// it sets isTrue for that slot.
    /// </summary>
    public void ActiveAR(int Num)
    {
        isHouseLoad = true;
        clean();
        for (int i = 1; i < ARChar.Length; i++)
        {
            ARChar[i].GetComponentInChildren<AR_show>().back();
            ARChar[i].GetComponentInChildren<AR_show>().isTrue = false;
        }
        GameObject temp = Instantiate(ToonMagic, ARChar[Num].transform);
        temp.transform.position = new Vector3(ARChar[Num].transform.GetChild(0).position.x, ARChar[Num].transform.GetChild(0).position.y + 128, ARChar[Num].transform.GetChild(0).position.z);
        temp.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        temp.transform.localRotation = Quaternion.identity;
        StartCoroutine(WaitOpenEye(Num));
        // isGet is one index behind ARChar, so slot Num is recorded at Num - 1.
        isGet[Num - 1] = true;
        getname = null;
    }

    private IEnumerator WaitOpenEye(int num)
    {
        yield return new WaitForSeconds(3);
        ARChar[num].GetComponentInChildren<AR_show>().isTrue = true;
    }
}
