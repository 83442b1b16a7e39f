/*
 * Parses a TextAsset holding a JSON array into one typed array for the scene. Awake sizes the
 * arrays and then calls load. Array lengths depend on ST, except CharacterInfos, which is always
 * 18. load fills exactly one array: ItemInfos if isItem, otherwise CharacterInfos if isCharacter,
 * otherwise StaticInfos. isItem wins when both flags are set. JsonUtility.FromJson reads one
 * object per call, so the text is first cut into separate object strings.
 */
using UnityEngine;

//加载信息
public class InfoGet : MonoBehaviour {

    // Use this for initialization
    public CharacterInfo[] CharacterInfos;
    /// <summary>
    /// Read in Awake to pick the array sizes, so it must be set before Awake runs, e.g. in the
    /// Inspector.
    /// </summary>
    public SceneType ST;
    public ItemInfo[] ItemInfos;
    public StaticObjectInfo[] StaticInfos;
    private string monster_json;
    public TextAsset texts;
    public bool isItem;
    public bool isCharacter;

    void Awake()
    {
        CharacterInfos = new CharacterInfo[18];
        if (ST == SceneType.Home)
        {
            ItemInfos = new ItemInfo[57];
            StaticInfos = new StaticObjectInfo[38];
        }
        else if (ST == SceneType.School)
        {
            ItemInfos = new ItemInfo[43];
            StaticInfos = new StaticObjectInfo[31];
        }
        else if (ST == SceneType.SuperMarket)
        {
            ItemInfos = new ItemInfo[56];
            StaticInfos = new StaticObjectInfo[15];
        }
        else if (ST == SceneType.ToyShop)
        {
            ItemInfos = new ItemInfo[30];
            StaticInfos = new StaticObjectInfo[20];
        }
        else if (ST == SceneType.Shengdanwu)
        {
            ItemInfos = new ItemInfo[39];
            StaticInfos = new StaticObjectInfo[15];
        }
        else if (ST == SceneType.waijing)
        {
            ItemInfos = new ItemInfo[38];
            StaticInfos = new StaticObjectInfo[0];
        }
        else
        {
            // Scene types not listed above only size StaticInfos; ItemInfos is left as it was.
            StaticInfos = new StaticObjectInfo[34];
        }

        // Must run after sizing, because every parse loop runs to its array's length.
        load();

    }



    void Update()
    {

    }

    public void load()
    {
        if (isItem)
        {
            monster_json = texts.text;
            // Worked example: "[{a},\r\n{b},]" loses its line breaks, then ",]" is removed to give
            // "[{a},{b}", the brackets are trimmed to "{a},{b}", and "},{" becomes "}~{" so the
            // split yields "{a}" and "{b}".
            monster_json = monster_json.Replace("\n", string.Empty);
            monster_json = monster_json.Replace("\r", string.Empty);
            monster_json = monster_json.Replace(",]", string.Empty);
            monster_json = monster_json.Trim(new char[] { '[', ']' });
            monster_json = monster_json.Replace("},{", "}~{");
            string[] childs_ = monster_json.Split(new char[] { '~' });
            // The count comes from the array, not from the pieces, so the text needs at least as
            // many objects as slots; any extra objects are ignored.
            for (int i = 0; i < ItemInfos.Length; i++)
            {
                ItemInfos[i] = JsonUtility.FromJson<ItemInfo>(childs_[i]);
            }

        }
        else if (isCharacter)
        {

            if (texts != null)
            {
                monster_json = texts.text;
                monster_json = monster_json.Replace("\n", string.Empty);
                monster_json = monster_json.Replace("\r", string.Empty);
                monster_json = monster_json.Replace(",]", string.Empty);
                monster_json = monster_json.Trim(new char[] { '[', ']' });
                monster_json = monster_json.Replace("},{", "}~{");
                string[] childs_ = monster_json.Split(new char[] { '~' });
                for (int i = 0; i < CharacterInfos.Length; i++)
                {
                    CharacterInfos[i] = JsonUtility.FromJson<CharacterInfo>(childs_[i]);
                }
            }

        }
        else if (texts != null)
        {

            monster_json = texts.text;
            monster_json = monster_json.Replace("\n", string.Empty);
            monster_json = monster_json.Replace("\r", string.Empty);
            monster_json = monster_json.Replace(",]", string.Empty);
            monster_json = monster_json.Trim(new char[] { '[', ']' });
            monster_json = monster_json.Replace("},{", "}~{");
            string[] childs = monster_json.Split(new char[] { '~' });
            // With waijing's length of 0, no objects are parsed.
            for (int i = 0; i < StaticInfos.Length; i++)
            {
                StaticInfos[i] = JsonUtility.FromJson<StaticObjectInfo>(childs[i]);

            }

        }

    }
}
