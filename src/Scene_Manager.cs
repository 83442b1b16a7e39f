/*
 * Routes button presses to scene changes. Most handlers set go on the main camera's MaskScript and
 * then load a scene 0.8 seconds later. That delay runs either through a coroutine or through an
 * Invoke of LoadScene, which reads the name parked in HouseName. Each _01_ar_* handler checks one
 * entry of testhttp.jihuoArr. On a match it records the return scene through ishouse and leaves
 * for an AR scene. Otherwise it disables touch, sets jihuoPanel.ID and shows zhezhao with its
 * animator's "go" flag. The Loading-based handlers store the target in Global's LoadName and then
 * load "Loading".
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Scene_Manager : MonoBehaviour
{
	public GameObject ar_ui;

	public TouchManage touch;

	public GameObject zhezhao;

	private Animator an;

	public PrefabsManage pm;

	private string HouseName;

	/// <summary>
	/// Set by _00_01 or _00_02 so that a second press during the 0.8 s wait starts no second load.
	/// Nothing in this class sets it back to false.
	/// </summary>
	private bool GoMask;

	private void Start()
	{
		// Replaces any inspector value with the component on this object. It stays null if there
		// is none, which the later null checks allow for.
		touch = GetComponent<TouchManage>();
		if (zhezhao != null)
		{
			an = zhezhao.GetComponent<Animator>();
		}
		GoMask = false;
	}

	private void Update()
	{
	}

	public void _00_01()
	{
		if (!GoMask)
		{
			Camera.main.GetComponent<MaskScript>().go = true;
			// CameraControl.ST takes the scene type before the load. GameObject.Find returns null
			// when no object has that name, and the chained GetComponent then throws
			// NullReferenceException.
			CameraControl.ST = GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().ST;
			StartCoroutine(WaitGoHouse());
			GoMask = true;
		}
	}

	public void GoHouse()
	{
	}

	private IEnumerator WaitGoHouse()
	{
		yield return new WaitForSeconds(0.8f);
		SceneManager.LoadScene("MainScene");
	}

	public void _00_02()
	{
		if (!GoMask)
		{
			Camera.main.GetComponent<MaskScript>().go = true;
			CameraControl.ST = GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().ST;
			StartCoroutine(WaitGoWaijing());
			GoMask = true;
		}
	}

	private IEnumerator WaitGoWaijing()
	{
		yield return new WaitForSeconds(0.8f);
		SceneManager.LoadScene("Waijing");
	}

	public void _01_ar_house()
	{
		if (testhttp.jihuoArr[0] == jihuo.A)
		{
			if (pm != null)
			{
				ishouse();
			}
			// Calls the string overload, not the coroutine of the same name, so the scene name is
			// passed straight through.
			WaitGoHouse("ar_home");
			return;
		}
		// Path taken when the entry does not match. It shows zhezhao instead of loading anything.
		if (touch != null)
		{
			touch.enabled = false;
		}
		if (zhezhao != null)
		{
			jihuoPanel.ID = jihuo.A;
			zhezhao.SetActive(value: true);
		}
		if (an != null)
		{
			an.SetBool("go", value: true);
		}
	}

	public void _01_ar_school()
	{
		if (testhttp.jihuoArr[0] == jihuo.A)
		{
			if (pm != null)
			{
				ishouse();
			}
			WaitGoHouse("ar_school");
			return;
		}
		if (touch != null)
		{
			touch.enabled = false;
		}
		if (zhezhao != null)
		{
			jihuoPanel.ID = jihuo.A;
			zhezhao.SetActive(value: true);
		}
		if (an != null)
		{
			an.SetBool("go", value: true);
		}
	}

	public void _01_ar_shop()
	{
		if (testhttp.jihuoArr[0] == jihuo.A)
		{
			if (pm != null)
			{
				ishouse();
			}
			WaitGoHouse("ar_shop");
			return;
		}
		if (touch != null)
		{
			touch.enabled = false;
		}
		if (zhezhao != null)
		{
			jihuoPanel.ID = jihuo.A;
			zhezhao.SetActive(value: true);
		}
		if (an != null)
		{
			an.SetBool("go", value: true);
		}
	}

	public void _01_ar_character()
	{
		if (testhttp.jihuoArr[0] == jihuo.A)
		{
			if (pm != null)
			{
				ishouse();
			}
			WaitGoHouse("ar_monster");
			return;
		}
		// Unlike the house, school and shop handlers, this one records the return scene through
		// ishouse on the non-matching path as well.
		if (pm != null)
		{
			ishouse();
		}
		if (touch != null)
		{
			touch.enabled = false;
		}
		if (zhezhao != null)
		{
			jihuoPanel.ID = jihuo.A;
			zhezhao.SetActive(value: true);
		}
		if (an != null)
		{
			an.SetBool("go", value: true);
		}
	}

	public void _01_ar_toyshop()
	{
		// Checks index 1 against jihuo.B, while _01_ar_shengdanwu checks index 2 against jihuo.C.
		if (testhttp.jihuoArr[1] == jihuo.B)
		{
			if (pm != null)
			{
				ishouse();
			}
			WaitGoHouse("ar_toyshop");
			return;
		}
		if (pm != null)
		{
			ishouse();
		}
		if (touch != null)
		{
			touch.enabled = false;
		}
		if (zhezhao != null)
		{
			jihuoPanel.ID = jihuo.B;
			zhezhao.SetActive(value: true);
		}
		if (an != null)
		{
			an.SetBool("go", value: true);
		}
	}

	public void _01_ar_shengdanwu()
	{
		if (testhttp.jihuoArr[2] == jihuo.C)
		{
			if (pm != null)
			{
				ishouse();
			}
			WaitGoHouse("ar_shengdanwu");
			return;
		}
		if (pm != null)
		{
			ishouse();
		}
		if (touch != null)
		{
			touch.enabled = false;
		}
		if (zhezhao != null)
		{
			jihuoPanel.ID = jihuo.C;
			zhezhao.SetActive(value: true);
		}
		if (an != null)
		{
			an.SetBool("go", value: true);
		}
	}

	public void show_ui()
	{
		ar_ui.GetComponent<Animator>().SetBool("turn", value: true);
		// While the AR UI is turned in, touch handling is off and MainQuitCon.MainUI is false.
		// hide_ui restores both.
		if (GetComponent<TouchManage>() != null)
		{
			GetComponent<TouchManage>().enabled = false;
		}
		MainQuitCon.MainUI = false;
	}

	public void hide_ui()
	{
		ar_ui.GetComponent<Animator>().SetBool("turn", value: false);
		if (GetComponent<TouchManage>() != null)
		{
			GetComponent<TouchManage>().enabled = true;
		}
		MainQuitCon.MainUI = true;
	}

	public void _ar_MainScene()
	{
		Global.GetInstance().LoadName = "MainScene";
		SceneManager.LoadScene("Loading");
	}

	public void _AR_Home()
	{
		Global.GetInstance().LoadName = "Home";
		SceneManager.LoadScene("Loading");
	}

	public void _AR_Shop()
	{
		Global.GetInstance().LoadName = "SuperMarket";
		SceneManager.LoadScene("Loading");
	}

	public void _AR_School()
	{
		Global.GetInstance().LoadName = "School";
		SceneManager.LoadScene("Loading");
	}

	public void _ToyShop()
	{
		Camera.main.GetComponent<MaskScript>().go = true;
		// Invoke finds the method by its name string, so renaming WaitGoToyShop stops the load
		// without a compile error.
		Invoke("WaitGoToyShop", 0.8f);
	}

	public void _Shengdanwu()
	{
		Camera.main.GetComponent<MaskScript>().go = true;
		Invoke("WaitGoShengdanwu", 0.8f);
	}

	public void WaitGoToyShop()
	{
		SceneManager.LoadScene("ToyShop");
	}

	public void WaitGoShengdanwu()
	{
		SceneManager.LoadScene("Shengdanwu");
	}

	public void _01_ui()
	{
		PublicStaticTime.isButton = true;
		Global.GetInstance().LoadName = "Login";
		SceneManager.LoadScene("Loading");
	}

	/// <summary>
	/// Records which scene to return to from AR; from MainScene there is no house to return to.
	/// </summary>
	public void ishouse()
	{
		// Callers check pm for null first. For MainScene only isHouse is cleared and HouseName
		// keeps its last value. A SceneType not listed below leaves both unchanged.
		if (pm.ST == SceneType.MainScene)
		{
			ARBack.isHouse = false;
		}
		else
		{
			switch (pm.ST)
			{
			case SceneType.Home:
				ARBack.isHouse = true;
				ARBack.HouseName = "Home";
				break;
			case SceneType.School:
				ARBack.isHouse = true;
				ARBack.HouseName = "School";
				break;
			case SceneType.SuperMarket:
				ARBack.isHouse = true;
				ARBack.HouseName = "SuperMarket";
				break;
			case SceneType.ToyShop:
				ARBack.isHouse = true;
				ARBack.HouseName = "ToyShop";
				break;
			case SceneType.Shengdanwu:
				ARBack.isHouse = true;
				ARBack.HouseName = "Shengdanwu";
				break;
			case SceneType.waijing:
				ARBack.isHouse = true;
				ARBack.HouseName = "Waijing";
				break;
			}
		}
	}

	public void WaitGoHouse(string houseName)
	{
		// If the camera has no MaskScript, the mask is skipped but the load still happens.
		if (Camera.main.GetComponent<MaskScript>() != null)
		{
			Camera.main.GetComponent<MaskScript>().go = true;
		}
		HouseName = houseName;
		// HouseName holds the target until LoadScene runs. Example: two calls within 0.8 s with
		// "ar_home" and then "ar_shop" queue two loads, and both load "ar_shop".
		Invoke("LoadScene", 0.8f);
	}

	public void LoadScene()
	{
		SceneManager.LoadScene(HouseName);
	}
}
