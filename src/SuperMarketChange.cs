/*
 * Maps seven SuperMarket names in getname to ARChar slots 1 to 7 and calls the inherited ActiveAR,
 * which clears getname so a name acts only once.
 */
using System.Collections.Generic;
using UnityEngine;
public class SuperMarketChange : Scene_change
{
    static Dictionary<string, int> he;

    void Update()
    {
        switch (getname)
        {
            case "ar_yaoyaoche_01":
                {
                    ActiveAR(1);
                    break;
                }
            case "ar_chaoshi_01":
                {
                    // ar_chaoshi_01 is the only name that passes is1024, which gives it the
                    // smaller 0.07 effect scale.
                    ActiveAR(2, true);
                    break;
                }
            case "ar_xiaokonglong_01":
                {
                    ActiveAR(3);
                    break;
                }
            case "ar_shuiqiang_01":
                {
                    ActiveAR(4);
                    break;
                }
            case "ar_lunchuan_01":
                {
                    ActiveAR(5);
                    break;
                }
            case "ar_feiji_01":
                {
                    ActiveAR(6);
                    break;
                }
            case "ar_dadangao_02":
                {
                    ActiveAR(7);
                    break;
                }
            default:
                break;
        }
    }
}
