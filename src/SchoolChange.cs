/*
 * Maps seven School names in getname to ARChar slots 1 to 7 and calls the inherited ActiveAR,
 * which clears getname after each call so a name acts only once.
 */
using System.Collections.Generic;
using UnityEngine;
public class SchoolChange : Scene_change
{
    static Dictionary<string, int> hd;

    void Update()
    {
        switch (getname)
        {
            case "ar_huakuang_01":
                {
                    ActiveAR(1);
                    break;
                }
            case "AR_xm":
                {
                    ActiveAR(2);
                    break;
                }
            case "AR_xiaogou":
                {
                    ActiveAR(3);
                    break;
                }
            case "AR_tuzi":
                {
                    ActiveAR(4);
                    break;
                }
            case "ar_feidie01":
                {
                    ActiveAR(5);
                    break;
                }
            case "ar_xuexiao_01":
                {
                    // ar_xuexiao_01 passes is1024, so its effect uses the 0.07 scale instead of
                    // 0.1.
                    ActiveAR(6, true);
                    break;
                }
            case "AR_hk02":
                {
                    ActiveAR(7);
                    break;
                }
            default:
                break;
        }
    }

}
