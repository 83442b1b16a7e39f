/*
 * Maps the name in getname to an ARChar slot for the Home scene and calls the inherited ActiveAR.
 * ActiveAR clears getname, so each name triggers only once.
 */
using System.Collections.Generic;
using UnityEngine;
public class HomeChange : Scene_change
{
	static Dictionary<string, int> hc;



    void Update()
    {
        switch (getname)
        {
            case "ar_xiyiji_01":
                {
                    ActiveAR(1);
                    break;
                }
            case "ar_shafa_01":
                {
                    ActiveAR(2);
                    break;
                }
            case "AR_miao":
                {
                    ActiveAR(3);
                    break;
                }
            case "AR_gou":
                {
                    ActiveAR(4);
                    break;
                }
            case "AR_ey":
                {
                    ActiveAR(5);
                    break;
                }
            case "ar_chuang_01":
                {
                    ActiveAR(6);
                    break;
                }
            case "ar_jia_01":
                {
                    // Slot 7 passes is1024, which makes ActiveAR use the smaller 0.07 effect scale
                    // instead of 0.1.
                    ActiveAR(7, true);
                    break;
                }
            default:
                break;
        }
    }

}
