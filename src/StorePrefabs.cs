/*
 * Moves this object's name from one PrefabsManage list to another when the object changes scene,
 * then places it near a door. ObjMove removes the name from the list for ST1, adds it to the list
 * for ST2, and starts ChangePos1. After 0.4 s ChangePos1 picks a DoorCon position from the target
 * scene, and for waijing and MainScene also from the source. The x value gets a random offset
 * between -1.5 and 1.5.
 */
using System.Collections;
using UnityEngine;

public class StorePrefabs : MonoBehaviour
{
	public SceneType ST;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void ObjMove(SceneType ST1, SceneType ST2, bool LoadDataPos = false)
	{
		switch (ST1)
		{
		case SceneType.MainScene:
			// Each case looks up PrefabsManage by name again. If no object has that name, the
			// chained GetComponent throws before any list changes.
			PrefabsManage.RemoveString(base.gameObject.name, GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringMain);
			break;
		case SceneType.Home:
			PrefabsManage.RemoveString(base.gameObject.name, GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringHome);
			break;
		case SceneType.School:
			PrefabsManage.RemoveString(base.gameObject.name, GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringSchool);
			break;
		case SceneType.SuperMarket:
			PrefabsManage.RemoveString(base.gameObject.name, GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringSuperMaket);
			break;
		case SceneType.ToyShop:
			PrefabsManage.RemoveString(base.gameObject.name, GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringToyShop);
			break;
		case SceneType.Shengdanwu:
			PrefabsManage.RemoveString(base.gameObject.name, GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringShengdanwu);
			break;
		case SceneType.waijing:
			PrefabsManage.RemoveString(base.gameObject.name, GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringWaijing);
			break;
		}
		// When ST2 equals ST1, the name is removed and then added back to the same list.
		switch (ST2)
		{
		case SceneType.MainScene:
			PrefabsManage.AddString(base.gameObject.name, GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringMain);
			break;
		case SceneType.Home:
			PrefabsManage.AddString(base.gameObject.name, GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringHome);
			break;
		case SceneType.School:
			PrefabsManage.AddString(base.gameObject.name, GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringSchool);
			break;
		case SceneType.SuperMarket:
			PrefabsManage.AddString(base.gameObject.name, GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringSuperMaket);
			break;
		case SceneType.ToyShop:
			PrefabsManage.AddString(base.gameObject.name, GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringToyShop);
			break;
		case SceneType.Shengdanwu:
			PrefabsManage.AddString(base.gameObject.name, GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringShengdanwu);
			break;
		case SceneType.waijing:
			PrefabsManage.AddString(base.gameObject.name, GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringWaijing);
			break;
		}
		// The list update happens at once, but the position changes 0.4 s later. If the object is
		// deactivated in between, Unity stops the coroutine and the position is never set.
		StartCoroutine(ChangePos1(ST1, ST2, LoadDataPos));
	}

	/// <summary>
	/// Places the object in the same way as ChangePos1, but covers only the MainScene, Home, School
	/// and SuperMarket targets. Its MainScene exits are Home, School, SuperMarket and ToyShop.
	/// </summary>
	private IEnumerator ChangePos(SceneType ST1, SceneType ST2, bool LoadDataPos = false)
	{
		yield return new WaitForSeconds(0.4f);
		float ram = Random.Range(-1.5f, 1.5f);
		switch (ST2)
		{
		case SceneType.MainScene:
			switch (ST1)
			{
			case SceneType.Home:
				base.transform.position = new Vector3(DoorCon.HomeOutPos.x + ram, DoorCon.HomeOutPos.y, DoorCon.HomeOutPos.z);
				break;
			case SceneType.School:
				base.transform.position = new Vector3(DoorCon.SchoolOutPos.x + ram, DoorCon.SchoolOutPos.y, DoorCon.SchoolOutPos.z);
				break;
			case SceneType.SuperMarket:
				base.transform.position = new Vector3(DoorCon.SuperMarketOutPos.x + ram, DoorCon.SuperMarketOutPos.y, DoorCon.SuperMarketOutPos.z);
				break;
			case SceneType.ToyShop:
				base.transform.position = new Vector3(DoorCon.ToyShopOutPos.x + ram, DoorCon.ToyShopOutPos.y, DoorCon.ToyShopOutPos.z);
				break;
			}
			break;
		case SceneType.Home:
			base.transform.position = new Vector3(DoorCon.HomeInPos.x + ram, DoorCon.HomeInPos.y, DoorCon.HomeInPos.z);
			break;
		case SceneType.School:
			base.transform.position = new Vector3(DoorCon.SchoolInPos.x + ram, DoorCon.SchoolInPos.y, DoorCon.SchoolInPos.z);
			break;
		case SceneType.SuperMarket:
			base.transform.position = new Vector3(DoorCon.SuperMarketInPos.x + ram, DoorCon.SuperMarketInPos.y, DoorCon.SuperMarketInPos.z);
			break;
		}
	}

	private IEnumerator ChangePos1(SceneType ST1, SceneType ST2, bool LoadDataPos = false)
	{
		yield return new WaitForSeconds(0.4f);
		// Only x is randomised. Example: ram 0.7 with an x of 10 gives 10.7, and y and z are
		// copied unchanged.
		float ram = Random.Range(-1.5f, 1.5f);
		switch (ST2)
		{
		// Arriving from ToyShop or Shengdanwu places the object at that scene's out-door. Arriving
		// from MainScene places it at the waijing in-door. Any other source leaves the position
		// unchanged.
		case SceneType.waijing:
			if (ST1 == SceneType.ToyShop)
			{
				base.transform.position = new Vector3(DoorCon.ToyShopOutPos.x + ram, DoorCon.ToyShopOutPos.y, DoorCon.ToyShopOutPos.z);
			}
			else if (ST1 == SceneType.Shengdanwu)
			{
				base.transform.position = new Vector3(DoorCon.ShengdanOutPos.x + ram, DoorCon.ShengdanOutPos.y, DoorCon.ShengdanOutPos.z);
			}
			else if (ST1 == SceneType.MainScene)
			{
				base.transform.position = new Vector3(DoorCon.WaijingInPos.x + ram, DoorCon.WaijingInPos.y, DoorCon.WaijingInPos.z);
			}
			break;
		case SceneType.MainScene:
			// The object is placed outside the door of the scene it left. Sources not listed here,
			// such as ToyShop or Shengdanwu, leave it where it is.
			switch (ST1)
			{
			case SceneType.Home:
				base.transform.position = new Vector3(DoorCon.HomeOutPos.x + ram, DoorCon.HomeOutPos.y, DoorCon.HomeOutPos.z);
				break;
			case SceneType.School:
				base.transform.position = new Vector3(DoorCon.SchoolOutPos.x + ram, DoorCon.SchoolOutPos.y, DoorCon.SchoolOutPos.z);
				break;
			case SceneType.SuperMarket:
				base.transform.position = new Vector3(DoorCon.SuperMarketOutPos.x + ram, DoorCon.SuperMarketOutPos.y, DoorCon.SuperMarketOutPos.z);
				break;
			case SceneType.waijing:
				base.transform.position = new Vector3(DoorCon.WaijingOutPos.x + ram, DoorCon.WaijingOutPos.y, DoorCon.WaijingOutPos.z);
				break;
			}
			break;
		// For these inner targets ST1 is ignored, and the object always goes to that scene's
		// in-door position.
		case SceneType.ToyShop:
			base.transform.position = new Vector3(DoorCon.ToyShopInPos.x + ram, DoorCon.ToyShopInPos.y, DoorCon.ToyShopInPos.z);
			break;
		case SceneType.Shengdanwu:
			base.transform.position = new Vector3(DoorCon.ShengdanInPos.x + ram, DoorCon.ShengdanInPos.y, DoorCon.ShengdanInPos.z);
			break;
		case SceneType.School:
			base.transform.position = new Vector3(DoorCon.SchoolInPos.x + ram, DoorCon.SchoolInPos.y, DoorCon.SchoolInPos.z);
			break;
		case SceneType.Home:
			base.transform.position = new Vector3(DoorCon.HomeInPos.x + ram, DoorCon.HomeInPos.y, DoorCon.HomeInPos.z);
			break;
		case SceneType.SuperMarket:
			base.transform.position = new Vector3(DoorCon.SuperMarketInPos.x + ram, DoorCon.SuperMarketInPos.y, DoorCon.SuperMarketInPos.z);
			break;
		}
	}
}
