/*
 * Finds the item record whose 名字 equals names in the ItemInfos list of one of six data objects
 * under "Datas". The data object is chosen from the scene type on StorePrefabs or, when that
 * component is absent, from RebornHouse on Item. The found record is stored in ItemLoadInfo and
 * given to Item.loadInfo. StoreAudioName then rewrites the record's 发音文件 for the current teaching
 * language. Records are shared objects, so that rewrite is seen by every object holding the same
 * record, and the static table keeps each record's first 发音文件 so the English name can be restored
 * later.
 */
using UnityEngine;
using UnityEngine.UI;
using Vuforia;
using System.Runtime.CompilerServices;
public class ObjectGetInfo : MonoBehaviour
{
    /// <summary>
    /// Stays null until get_info finds a match; when no record matches, it keeps whatever it held
    /// before, and that value is passed on to Item and used by StoreAudioName.
    /// </summary>
    public ItemInfo ItemLoadInfo;
	/// <summary>
	/// Compared with ordinary string equality against each record's 名字, and the first matching
	/// record in list order wins.
	/// </summary>
	public string names;
    /// <summary>
    /// Slot 0 holds the record's first-seen 发音文件, slot 1 its 中文 and slot 2 its 序号; StoreAudioName
    /// fills these slots again on every call.
    /// </summary>
    private string[] storeName = new string[5];

    /// <summary>
    /// The records are shared by every object with the same name and 发音文件 is overwritten in them,
    /// so each record's own file name is kept here the first time it is seen.
    /// </summary>
    static ConditionalWeakTable<ItemInfo, string> fileNames = new ConditionalWeakTable<ItemInfo, string>();

    /// <summary>
    /// ItemLoadInfo must hold a record by the time StoreAudioName runs at the end of this method,
    /// because the table lookup and the field reads need one.
    /// </summary>
    public void get_info() {
        if (GetComponent<StorePrefabs>() != null) {            
            // If ST matches none of the six scene types, no list is searched and ItemLoadInfo is
            // left unchanged.
            if (GetComponent<StorePrefabs>().ST == SceneType.Home) {
                // GameObject.Find returns null when no active object exists at this path, so the
                // path must name an active object that carries InfoGet.
                foreach (var item in GameObject.Find("Datas/ItemHome").GetComponent<InfoGet>().ItemInfos) {
                    if (item.名字 == names) {
                        ItemLoadInfo = item;
                        break;
                    }
                }
            }
			else if(GetComponent<StorePrefabs>().ST == SceneType.School){
                foreach (var item in GameObject.Find("Datas/ItemSchool").GetComponent<InfoGet>().ItemInfos) {
                    if (item.名字 == names) {
                        ItemLoadInfo = item;
                        break;
                    }
                }
            }
			else if(GetComponent<StorePrefabs>().ST == SceneType.SuperMarket){
                foreach (var item in GameObject.Find("Datas/ItemSuperMarket").GetComponent<InfoGet>().ItemInfos) {
                    if (item.名字 == names) {
                        ItemLoadInfo = item;
                        break;
                    }
                }
            }
			else if(GetComponent<StorePrefabs>().ST == SceneType.ToyShop){
                foreach (var item in GameObject.Find("Datas/ItemToyShop").GetComponent<InfoGet>().ItemInfos) {
                    if (item.名字 == names) {
                        ItemLoadInfo = item;
                        break;
                    }
                }
            }
			else if(GetComponent<StorePrefabs>().ST == SceneType.Shengdanwu){
                foreach (var item in GameObject.Find("Datas/ItemShengdanwu").GetComponent<InfoGet>().ItemInfos) {
                    if (item.名字 == names) {
                        ItemLoadInfo = item;
                        break;
                    }
                }
            }
			else if(GetComponent<StorePrefabs>().ST == SceneType.waijing){
                foreach (var item in GameObject.Find("Datas/ItemWaijing").GetComponent<InfoGet>().ItemInfos) {
                    if (item.名字 == names) {
                        ItemLoadInfo = item;
                        break;
                    }
                }
            }
        }
        else { //ItemReborn
            // Same six-way lookup as the branch above, keyed on RebornHouse instead of ST; both
            // branches also need an Item component, because loadInfo is set on it afterwards.
            if (this.GetComponent<Item>().RebornHouse == SceneType.Home) {
                foreach (var item in GameObject.Find("Datas/ItemHome").GetComponent<InfoGet>().ItemInfos) {
                    if (item.名字 == names) {
                        ItemLoadInfo = item;
                        break;
                    }
                }
            }
			else if(this.GetComponent<Item>().RebornHouse == SceneType.School){
                foreach (var item in GameObject.Find("Datas/ItemSchool").GetComponent<InfoGet>().ItemInfos) {
                    if (item.名字 == names) {
                        ItemLoadInfo = item;
                        break;
                    }
                }
            }
			else if(this.GetComponent<Item>().RebornHouse == SceneType.SuperMarket){
                foreach (var item in GameObject.Find("Datas/ItemSuperMarket").GetComponent<InfoGet>().ItemInfos) {
                    if (item.名字 == names) {
                        ItemLoadInfo = item;
                        break;
                    }
                }
            }
			else if(this.GetComponent<Item>().RebornHouse == SceneType.ToyShop){
                foreach (var item in GameObject.Find("Datas/ItemToyShop").GetComponent<InfoGet>().ItemInfos) {
                    if (item.名字 == names) {
                        ItemLoadInfo = item;
                        break;
                    }
                }
            }
			else if(this.GetComponent<Item>().RebornHouse == SceneType.Shengdanwu){
                foreach (var item in GameObject.Find("Datas/ItemShengdanwu").GetComponent<InfoGet>().ItemInfos) {
                    if (item.名字 == names) {
                        ItemLoadInfo = item;
                        break;
                    }
                }
            }
			else if(this.GetComponent<Item>().RebornHouse == SceneType.waijing){
                foreach (var item in GameObject.Find("Datas/ItemWaijing").GetComponent<InfoGet>().ItemInfos) {
                    if (item.名字 == names) {
                        ItemLoadInfo = item;
                        break;
                    }
                }
            }
        }

        //set image layer
        SpriteRenderer sr = GetComponent<SpriteRenderer>();
        if(sr != null){
			// Order 6 draws this sprite above renderers with a lower order in the same sorting
			// layer.
			sr.sortingOrder = 6;
        }

        // Item receives the same reference, so the later rewrite of 发音文件 is visible through
        // loadInfo too.
        GetComponent<Item>().loadInfo = ItemLoadInfo;

        //choose speaking
        StoreAudioName();
    }

    /// <summary>
    /// GetValue runs the lambda only the first time a record is seen and stores the result. For
    /// example, if a record is first seen with 发音文件 "a" while Chinese is selected, 发音文件 becomes its
    /// 中文; a later English call still reads "a" from the table and writes it back.
    /// </summary>
    public void StoreAudioName(){
        // storeName[0] is the record's own file name, whatever an earlier call wrote into 发音文件.
        storeName[0] = fileNames.GetValue(ItemLoadInfo, info => info.发音文件);
        storeName[1] = ItemLoadInfo.中文;
        storeName[2] = ItemLoadInfo.序号;    

        // Any language not listed below leaves 发音文件 as it is, which may be the value an earlier
        // call wrote.
        switch (FileStartCreate.languageGoEductaion)
        {
            case LanguageGoEductaion.bEnglish:
                ItemLoadInfo.发音文件 = storeName[0];
                break;
            case LanguageGoEductaion.bChinese:
                ItemLoadInfo.发音文件 = storeName[1];
                break;
            // These nine languages all take the record's 序号 as the audio key.
            case LanguageGoEductaion.bSpanish:
            case LanguageGoEductaion.bGerman:
            case LanguageGoEductaion.bFrench:
            case LanguageGoEductaion.bArabic:
            case LanguageGoEductaion.bJapanese:
            case LanguageGoEductaion.bRussion:
            case LanguageGoEductaion.bPortuguese:
            case LanguageGoEductaion.bKorean:
            case LanguageGoEductaion.bThai:
                ItemLoadInfo.发音文件 = storeName[2];
                break;
        }
        
    }
}
