/*
 * Handles the Escape key in an AR view by closing the open layer first and leaving for another
 * scene only when no layer is open. Update checks the an2 and an1 animators' "turn" flags in that
 * order and hands off to OpenScroll or Scene_Manager on the same object. Only when neither flag is
 * on does backHouseOrMain load MainScene or the scene named by the static HouseName. The static
 * isHouse and HouseName are also read by Load_Tex.FindScene, which follows the same rule.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ARBack : MonoBehaviour 
{
    //入场动画
    public Animator an1;
    public Animator an2;
	// Use this for initialization

	// Update is called once per frame
	void Start()
	{
		
	}
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
            //屏幕照片
            if (an2!=null)
			{
                // With an2 present its layer takes priority over an1's, so one Escape press closes
                // only one layer.
                if(an2.GetBool("turn"))
				{
                    this.GetComponent<OpenScroll>().CloseThe();
                }
                else if(an1.GetBool("turn"))
                {
                    this.GetComponent<Scene_Manager>().hide_ui();
                }
                else
                {
                    backHouseOrMain();
                }
			}
           
			//屏幕职业图片
			else if(an1.GetBool("turn"))
			{
                //中间图片情况
				this.GetComponent<Scene_Manager>().hide_ui();
			}
			//返回场景时
			else
			{
                backHouseOrMain();
			}
		}
	}
	public void backHouseOrMain()
	{
		// With isHouse false the target is always MainScene. With it true, each listed HouseName
		// loads the scene of the same name and clears isHouse, so the next call goes to MainScene.
		// An unmatched HouseName loads nothing and leaves isHouse set.
		if(isHouse==false)
		{
			SceneManager.LoadScene("MainScene");
		}
		else
		{
            switch (HouseName)
            {
                case "Home":
                    {
                        isHouse = false;
                        SceneManager.LoadScene("Home");
                        break;
                    }
                case "School":
                    {
                        isHouse = false;
                        SceneManager.LoadScene("School");
                        break;
                    }
                case "SuperMarket":
                    {
                        isHouse = false;
                        SceneManager.LoadScene("SuperMarket");
                        break;
                    }
                case "ToyShop":
                    {
                        isHouse = false;
                        SceneManager.LoadScene("ToyShop");
                        break;
                    }
                case "Shengdanwu":
                    {
                        isHouse = false;
                        SceneManager.LoadScene("Shengdanwu");
                        break;
                    }
                case "Waijing":
                    {
                        isHouse = false;
                        SceneManager.LoadScene("Waijing");
                        break;
                    }
                default:
                    break;
            }
		}
	}
	public static bool isHouse = false;
    public static string HouseName;

    /// <summary>
    /// Runs when this object is destroyed, for example by one of the scene loads above, so
    /// FileStartCreate.StoreData is called on the way out.
    /// </summary>
    void OnDestroy()
    {
        FileStartCreate.StoreData();
    }
}
