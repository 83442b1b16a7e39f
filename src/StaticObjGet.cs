/*
 * Finds the StaticObjectInfo whose ID matches this object's ID in the InfoGet on the Datas child
 * chosen by ST, with SuperMarket for any unlisted value. It then sets that record's 发音文件 according
 * to the current language. The lookup and the rewrite run in both Start and OnEnable. The
 * first-seen file name of each record is kept in a static weak table keyed by the record, which
 * lets a later switch to English restore it.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

public class StaticObjGet : MonoBehaviour
{
	/// <summary>
	/// If no record matches, this keeps its earlier value, which is null on the first run.
	/// StoreAudioName then reads that value.
	/// </summary>
	public StaticObjectInfo StaticLoadInfo;

	public string ID;

	public SceneType ST;

	/// <summary>
	/// Only indices 0 to 2 are used, and all three are refilled on each StoreAudioName call.
	/// </summary>
	private string[] storeName = new string[5];

	/// <summary>
	/// The records are shared by every object with the same ID and 发音文件 is overwritten in them,
	/// so each record's own file name is kept here the first time it is seen.
	/// </summary>
	static ConditionalWeakTable<StaticObjectInfo, string> fileNames = new ConditionalWeakTable<StaticObjectInfo, string>();

	/// <summary>
	/// On first activation Unity calls OnEnable before Start, so the lookup runs twice with the
	/// same result.
	/// </summary>
	private void Start()
	{
		if (ST == SceneType.Home)
		{
			// The path finds a child named StaticObjectHome under an object named Datas. If either
			// is absent, Find returns null and the chained GetComponent throws.
			StaticObjectInfo[] staticInfos = GameObject.Find("Datas/StaticObjectHome").GetComponent<InfoGet>().StaticInfos;
			foreach (StaticObjectInfo staticObjectInfo in staticInfos)
			{
				if (staticObjectInfo.ID == ID)
				{
					// The break keeps the first matching record when IDs repeat.
					StaticLoadInfo = staticObjectInfo;
					break;
				}
			}
		}
		else if (ST == SceneType.School)
		{
			StaticObjectInfo[] staticInfos = GameObject.Find("Datas/StaticObjectSchool").GetComponent<InfoGet>().StaticInfos;
			foreach (StaticObjectInfo staticObjectInfo in staticInfos)
			{
				if (staticObjectInfo.ID == ID)
				{
					StaticLoadInfo = staticObjectInfo;
					break;
				}
			}
		}
		else if (ST == SceneType.MainScene)
		{
			StaticObjectInfo[] staticInfos = GameObject.Find("Datas/StaticObjectMainScene").GetComponent<InfoGet>().StaticInfos;
			foreach (StaticObjectInfo staticObjectInfo in staticInfos)
			{
				if (staticObjectInfo.ID == ID)
				{
					StaticLoadInfo = staticObjectInfo;
					break;
				}
			}
		}
		else if (ST == SceneType.ToyShop)
		{
			StaticObjectInfo[] staticInfos = GameObject.Find("Datas/StaticObjectToyShop").GetComponent<InfoGet>().StaticInfos;
			foreach (StaticObjectInfo staticObjectInfo in staticInfos)
			{
				if (staticObjectInfo.ID == ID)
				{
					StaticLoadInfo = staticObjectInfo;
					break;
				}
			}
		}
		else if (ST == SceneType.Shengdanwu)
		{
			StaticObjectInfo[] staticInfos = GameObject.Find("Datas/StaticObjectShengdanwu").GetComponent<InfoGet>().StaticInfos;
			foreach (StaticObjectInfo staticObjectInfo in staticInfos)
			{
				if (staticObjectInfo.ID == ID)
				{
					StaticLoadInfo = staticObjectInfo;
					break;
				}
			}
		}
		else
		{
			// This branch covers SuperMarket and any other ST, including waijing.
			StaticObjectInfo[] staticInfos = GameObject.Find("Datas/StaticObjectSuperMarket").GetComponent<InfoGet>().StaticInfos;
			foreach (StaticObjectInfo staticObjectInfo in staticInfos)
			{
				if (staticObjectInfo.ID == ID)
				{
					StaticLoadInfo = staticObjectInfo;
					break;
				}
			}
		}
		StoreAudioName();
	}

	/// <summary>
	/// Repeating the lookup here means re-enabling the object after a language change rewrites 发音文件
	/// for the new language.
	/// </summary>
	private void OnEnable()
	{
		if (ST == SceneType.Home)
		{
			StaticObjectInfo[] staticInfos = GameObject.Find("Datas/StaticObjectHome").GetComponent<InfoGet>().StaticInfos;
			foreach (StaticObjectInfo staticObjectInfo in staticInfos)
			{
				if (staticObjectInfo.ID == ID)
				{
					StaticLoadInfo = staticObjectInfo;
					break;
				}
			}
		}
		else if (ST == SceneType.School)
		{
			StaticObjectInfo[] staticInfos = GameObject.Find("Datas/StaticObjectSchool").GetComponent<InfoGet>().StaticInfos;
			foreach (StaticObjectInfo staticObjectInfo in staticInfos)
			{
				if (staticObjectInfo.ID == ID)
				{
					StaticLoadInfo = staticObjectInfo;
					break;
				}
			}
		}
		else if (ST == SceneType.MainScene)
		{
			StaticObjectInfo[] staticInfos = GameObject.Find("Datas/StaticObjectMainScene").GetComponent<InfoGet>().StaticInfos;
			foreach (StaticObjectInfo staticObjectInfo in staticInfos)
			{
				if (staticObjectInfo.ID == ID)
				{
					StaticLoadInfo = staticObjectInfo;
					break;
				}
			}
		}
		else if (ST == SceneType.ToyShop)
		{
			StaticObjectInfo[] staticInfos = GameObject.Find("Datas/StaticObjectToyShop").GetComponent<InfoGet>().StaticInfos;
			foreach (StaticObjectInfo staticObjectInfo in staticInfos)
			{
				if (staticObjectInfo.ID == ID)
				{
					StaticLoadInfo = staticObjectInfo;
					break;
				}
			}
		}
		else if (ST == SceneType.Shengdanwu)
		{
			StaticObjectInfo[] staticInfos = GameObject.Find("Datas/StaticObjectShengdanwu").GetComponent<InfoGet>().StaticInfos;
			foreach (StaticObjectInfo staticObjectInfo in staticInfos)
			{
				if (staticObjectInfo.ID == ID)
				{
					StaticLoadInfo = staticObjectInfo;
					break;
				}
			}
		}
		else
		{
			StaticObjectInfo[] staticInfos = GameObject.Find("Datas/StaticObjectSuperMarket").GetComponent<InfoGet>().StaticInfos;
			foreach (StaticObjectInfo staticObjectInfo in staticInfos)
			{
				if (staticObjectInfo.ID == ID)
				{
					StaticLoadInfo = staticObjectInfo;
					break;
				}
			}
		}
		StoreAudioName();
	}

	/// <summary>
	/// Overwrites 发音文件 in place. English takes the record's own file name back, Chinese uses 中文,
	/// and the other listed languages use 序号.
	/// </summary>
	public void StoreAudioName()
	{
		// GetValue stores the current 发音文件 only the first time it sees a record and returns that
		// stored name afterwards. Example: a record whose file is "x", under Chinese, stores "x"
		// and then gets its 中文 value. A later call under English gets "x" back from the table and
		// restores it. A null StaticLoadInfo makes GetValue throw ArgumentNullException.
		storeName[0] = fileNames.GetValue(StaticLoadInfo, info => info.发音文件);
		storeName[1] = StaticLoadInfo.中文;
		storeName[2] = StaticLoadInfo.序号;
		// A language value not listed leaves 发音文件 as it was.
		switch (FileStartCreate.languageGoEductaion)
		{
		case LanguageGoEductaion.bEnglish:
			StaticLoadInfo.发音文件 = storeName[0];
			break;
		case LanguageGoEductaion.bChinese:
			StaticLoadInfo.发音文件 = storeName[1];
			break;
		case LanguageGoEductaion.bSpanish:
		case LanguageGoEductaion.bGerman:
		case LanguageGoEductaion.bFrench:
		case LanguageGoEductaion.bArabic:
		case LanguageGoEductaion.bJapanese:
		case LanguageGoEductaion.bRussion:
		case LanguageGoEductaion.bPortuguese:
		case LanguageGoEductaion.bKorean:
		case LanguageGoEductaion.bThai:
			StaticLoadInfo.发音文件 = storeName[2];
			break;
		}
	}
}
