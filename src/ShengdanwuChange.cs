/*
 * Maps six Shengdanwu names in getname to ARChar slots 1 to 6 and calls the inherited ActiveAR.
 * None of them passes is1024, so every effect uses the 0.1 scale times curnum.
 */
using UnityEngine;
public class ShengdanwuChange : Scene_change
{
    void Update()
    {
        switch (getname)
        {
            case "AR_xiaochong_01":
                {
                    ActiveAR(1);
                    break;
                }
            case "ar_shengdanwano_01":
                {
                    ActiveAR(2);
                    break;
                }
            case "AR_maotouying_01":
                {
                    ActiveAR(3);
                    break;
                }
            case "AR_shangdanwu_01":
                {
                    ActiveAR(4);
                    break;
                }
            case "AR_maotouying_02":
                {
                    ActiveAR(5);
                    break;
                }
            case "AR_dianjita_01":
                {
                    ActiveAR(6);
                    break;
                }
            default:
                break;
        }
    }
}
