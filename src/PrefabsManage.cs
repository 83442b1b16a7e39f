/*
 * Keeps, for each of seven scenes, a list of Resources prefab names that persists in '?'-separated
 * files under the app's persistent data folder, and spawns the current scene's names on start.
 * Start reads every file into a raw array and a live list. The raw arrays drive startup spawning
 * and FindNameToIns, while the live lists are edited by ObjMove (RemoveString, then AddString) and
 * searched by FindNameToObj and FindMonster. OnDestroy writes the seven live lists back through
 * WriterData, so names moved during a session become the next load's spawn set. InsMonster uses
 * all of these: it maps an input name to a prefab name, then either moves the existing object in
 * front of the camera or moves the name into this scene's list and spawns it there with a smoke
 * effect.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using System.IO;

/// <summary>
/// Holds one raw array and one live list per scene. Only ST decides which of them this instance
/// spawns from; the rest are kept so names can be moved between scenes and saved.
/// </summary>
public class PrefabsManage : MonoBehaviour
{
    /// <summary>
    /// Raw result of splitting each scene's file in Start, including the empty piece after the
    /// final '?'. That is why every loop over these arrays stops at Length - 1. Nothing assigns
    /// them after Start, so they keep the startup contents while the Store lists change.
    /// </summary>
    public string[] LoadStringMain;
    public string[] LoadStringHome;
    public string[] LoadStringSchool;
    public string[] LoadStringSuperMarket;
    public string[] LoadStringToyShop;
    public string[] LoadStringShengdanwu;
    public string[] LoadStringWaijing;
    /// <summary>
    /// Live name lists, one per scene. They are filled from the same files in Start, edited through
    /// ObjMove, and written back in OnDestroy. The SuperMarket list is the field spelled
    /// StoreStringSuperMaket, which WriterData saves under "SuperMarket".
    /// </summary>
    public List<string> StoreStringMain =new List<string>();
    public List<string> StoreStringHome = new List<string>();
    public List<string> StoreStringSchool = new List<string>();
    public List<string> StoreStringSuperMaket = new List<string>();
    public List<string> StoreStringToyShop = new List<string>();
    public List<string> StoreStringShengdanwu = new List<string>();
    public List<string> StoreStringWaijing = new List<string>();
    /// <summary>
    /// Scene this instance runs in. It picks which array Start spawns, which list FindNameToObj and
    /// FindNameToIns search, and which scene InsMonster moves names into. It is also copied onto
    /// each prefab spawned later through StorePrefabs.
    /// </summary>
    public SceneType ST;
    /// <summary>
    /// Effect prefab that InsMonster instantiates beside each monster it places.
    /// </summary>
    public GameObject smokes;

    /// <summary>
    /// Loads all seven files, not only the current scene's. OnDestroy rewrites every file from its
    /// list, so a list left unloaded would stay empty and wipe its file on exit.
    /// </summary>
    void Start()
    {
        if (File.Exists(Application.persistentDataPath + "/PrefabsData/" + "DataPrefabsMainScene.json"))//load data
        {
            // Only the first line is read. WriterData puts every name on one line with no newline.
            StreamReader file = new StreamReader(Application.persistentDataPath + "/PrefabsData/" + "DataPrefabsMainScene.json");
            string str = file.ReadLine();
            file.Close();
            // A file with no line makes ReadLine return null: an empty list, not a name.
            if (str != null)
            {
                LoadStringMain = str.Split('?');
                // Worked case: the line "A?B?" splits into "A", "B" and an empty string, so Length
                // - 1 is 2 and only A and B are stored. A last name written without its trailing
                // '?' would be dropped, so the format depends on WriterData's terminator.
                for (int i = 0; i < LoadStringMain.Length - 1; i++)
                {
                    StoreStringMain.Add(LoadStringMain[i]);
                }
            }
        }
        // The Home block and the five after it repeat the Main pattern and differ only in file
        // name and target fields.
        if (File.Exists(Application.persistentDataPath + "/PrefabsData/" + "DataPrefabsHome.json"))
        {
            StreamReader file = new StreamReader(Application.persistentDataPath + "/PrefabsData/" + "DataPrefabsHome.json");
            string str = file.ReadLine();
            file.Close();
            if (str != null)
            {
                LoadStringHome = str.Split('?');
                for (int i = 0; i < LoadStringHome.Length - 1; i++)
                {
                    StoreStringHome.Add(LoadStringHome[i]);
                }
            }
        }
        if (File.Exists(Application.persistentDataPath + "/PrefabsData/" + "DataPrefabsSchool.json"))
        {
            StreamReader file = new StreamReader(Application.persistentDataPath + "/PrefabsData/" + "DataPrefabsSchool.json");
            string str = file.ReadLine();
            file.Close();
            if (str != null)
            {
                LoadStringSchool = str.Split('?');
                for (int i = 0; i < LoadStringSchool.Length - 1; i++)
                {
                    StoreStringSchool.Add(LoadStringSchool[i]);
                }
            }
        }
        if (File.Exists(Application.persistentDataPath + "/PrefabsData/" + "DataPrefabsSuperMarket.json"))
        {
            StreamReader file = new StreamReader(Application.persistentDataPath + "/PrefabsData/" + "DataPrefabsSuperMarket.json");
            string str = file.ReadLine();
            file.Close();
            if (str != null)
            {
                LoadStringSuperMarket = str.Split('?');
                for (int i = 0; i < LoadStringSuperMarket.Length - 1; i++)
                {
                    StoreStringSuperMaket.Add(LoadStringSuperMarket[i]);
                }
            }
        }
        if (File.Exists(Application.persistentDataPath + "/PrefabsData/" + "DataPrefabsToyShop.json"))
        {
            StreamReader file = new StreamReader(Application.persistentDataPath + "/PrefabsData/" + "DataPrefabsToyShop.json");
            string str = file.ReadLine();
            file.Close();
            if (str != null)
            {
                LoadStringToyShop = str.Split('?');
                for (int i = 0; i < LoadStringToyShop.Length - 1; i++)
                {
                    StoreStringToyShop.Add(LoadStringToyShop[i]);
                }
            }
        }

        if (File.Exists(Application.persistentDataPath + "/PrefabsData/" + "DataPrefabsShengdanwu.json"))
        {
            StreamReader file = new StreamReader(Application.persistentDataPath + "/PrefabsData/" + "DataPrefabsShengdanwu.json");
            string str = file.ReadLine();
            file.Close();
            if (str != null)
            {
                LoadStringShengdanwu = str.Split('?');
                for (int i = 0; i < LoadStringShengdanwu.Length - 1; i++)
                {
                    StoreStringShengdanwu.Add(LoadStringShengdanwu[i]);
                }
            }
        }

        if (File.Exists(Application.persistentDataPath + "/PrefabsData/" + "DataPrefabsWaijing.json"))
        {
            StreamReader file = new StreamReader(Application.persistentDataPath + "/PrefabsData/" + "DataPrefabsWaijing.json");
            string str = file.ReadLine();
            file.Close();
            if (str != null)
            {
                LoadStringWaijing = str.Split('?');
                for (int i = 0; i < LoadStringWaijing.Length - 1; i++)
                {
                    StoreStringWaijing.Add(LoadStringWaijing[i]);
                }
            }
        }

        // The Load arrays are only read from a file that exists; a missing file leaves the empty
        // array that the inspector gives, and that scene spawns nothing.
        switch (ST)
        {
            case SceneType.MainScene:
                // Every name must be a prefab path under a Resources folder. Resources.Load yields
                // null for an unknown path, and instantiating that null throws, which ends Start
                // before the remaining names spawn.
                for (int i = 0; i < LoadStringMain.Length - 1; i++)
                {
                    GameObject ins = Instantiate(Resources.Load(LoadStringMain[i]) as GameObject);
                    // Instantiate names the copy with a "(Clone)" suffix. Resetting it to the bare
                    // name lets GameObject.Find(Name) in InsMonster, and comparisons against
                    // stored names, match the spawned object.
                    ins.name = LoadStringMain[i];
                    // Activated explicitly, so a prefab saved inactive still shows up at startup.
                    ins.SetActive(true);
                }
                break;

            case SceneType.Home:
                for (int i = 0; i < LoadStringHome.Length - 1; i++)
                {
                    GameObject ins = Instantiate(Resources.Load(LoadStringHome[i]) as GameObject);
                    ins.name = LoadStringHome[i];
                    ins.SetActive(true); 
                }
                break;

            case SceneType.School:
                for (int i = 0; i < LoadStringSchool.Length - 1; i++)
                {
                    GameObject ins = Instantiate(Resources.Load(LoadStringSchool[i]) as GameObject);
                    ins.name = LoadStringSchool[i];
                    ins.SetActive(true);
                }
                break;

            case SceneType.SuperMarket:
                for (int i = 0; i < LoadStringSuperMarket.Length - 1; i++)
                {
                    GameObject ins = Instantiate(Resources.Load(LoadStringSuperMarket[i]) as GameObject);
                    ins.name = LoadStringSuperMarket[i];
                    ins.SetActive(true);
                }
                break;

            case SceneType.ToyShop:
                for (int i = 0; i < LoadStringToyShop.Length - 1; i++)
                {
                    GameObject ins = Instantiate(Resources.Load(LoadStringToyShop[i]) as GameObject);
                    ins.name = LoadStringToyShop[i];
                    ins.SetActive(true);
                }
                break;

            case SceneType.Shengdanwu:
                for (int i = 0; i < LoadStringShengdanwu.Length - 1; i++)
                {
                    GameObject ins = Instantiate(Resources.Load(LoadStringShengdanwu[i]) as GameObject);
                    ins.name = LoadStringShengdanwu[i];
                    ins.SetActive(true);
                }
                break;

            case SceneType.waijing:
                for (int i = 0; i < LoadStringWaijing.Length - 1; i++)
                {
                    GameObject ins = Instantiate(Resources.Load(LoadStringWaijing[i]) as GameObject);
                    ins.name = LoadStringWaijing[i];
                    ins.SetActive(true);
                }
                break;
        }
    }

    void Update()
    {

    }


    /// <summary>
    /// Starts a delayed spawn of Names if it appears in the current scene's raw array, which is the
    /// list as it was on disk at Start. Moves made later through ObjMove are not seen here. Each
    /// matching entry starts its own coroutine, so a name stored twice in the file spawns twice.
    /// </summary>
    public void FindNameToIns(string Names)
    {
        switch (ST)
        {
            case SceneType.MainScene:
                for (int i = 0; i < LoadStringMain.Length - 1; i++)
                {
                    if (LoadStringMain[i] == Names)
                    {
                        StartCoroutine(InsObject(Names));
                    }
                }
                break;

            case SceneType.Home:
                for (int i = 0; i < LoadStringHome.Length - 1; i++)
                {
                    if (LoadStringHome[i] == Names)
                    {
                        StartCoroutine(InsObject(Names));
                    }

                }
                break;

            case SceneType.School:
                for (int i = 0; i < LoadStringSchool.Length - 1; i++)
                {
                    if (LoadStringSchool[i] == Names)
                    {
                        StartCoroutine(InsObject(Names));
                    }

                }
                break;

            case SceneType.SuperMarket:
                for (int i = 0; i < LoadStringSuperMarket.Length - 1; i++)
                {
                    if (LoadStringSuperMarket[i] == Names)
                    {
                        StartCoroutine(InsObject(Names));
                    }

                }
                break;

            case SceneType.ToyShop:
                for (int i = 0; i < LoadStringToyShop.Length - 1; i++)
                {
                    if (LoadStringToyShop[i] == Names)
                    {
                        StartCoroutine(InsObject(Names));
                    }

                }
                break;

            case SceneType.Shengdanwu:
                for (int i = 0; i < LoadStringShengdanwu.Length - 1; i++)
                {
                    if (LoadStringShengdanwu[i] == Names)
                    {
                        StartCoroutine(InsObject(Names));
                    }

                }
                break;

            case SceneType.waijing:
                for (int i = 0; i < LoadStringWaijing.Length - 1; i++)
                {
                    if (LoadStringWaijing[i] == Names)
                    {
                        StartCoroutine(InsObject(Names));
                    }

                }
                break;
        }
    }


    /// <summary>
    /// Waits two seconds of scaled game time before spawning, so a time scale of zero holds the
    /// spawn back. Destroying or deactivating this GameObject stops any waits still pending.
    /// </summary>
    private IEnumerator InsObject(string Names)
    {
        yield return new WaitForSeconds(2f);

        GameObject ins = Instantiate(Resources.Load(Names) as GameObject);
        ins.name = Names;
        // The prefab must carry StorePrefabs, because the assignment throws if GetComponent
        // returns null. Passing ST on tells the spawned object which scene it belongs to.
        ins.GetComponent<StorePrefabs>().ST = ST;

        // Only prefabs that have an Item component get isReborn set. Others spawn with no such
        // flag.
        if (ins.GetComponent<Item>() != null)
        {
            ins.GetComponent<Item>().isReborn = true;
        }
    }


    /// <summary>
    /// Deletes entries equal to names from the given list in place. A name that is not in the list
    /// leaves it unchanged. ObjMove pairs this with AddString, which keeps a name from being listed
    /// twice.
    /// </summary>
    public static void RemoveString(string names, List<string> str)
    {
        for (int i = 0; i < str.Count; i++)
        {
            if (str[i] == names)
            {
                str.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// found is true when the name is already present, and in that case nothing is added, so the
    /// list never gets a second copy through this call.
    /// </summary>
    public static void AddString(string names, List<string> str)
    {
        bool found = false;
        for (int i = 0; i < str.Count; i++)
        {
            if (str[i] == names)
            {
                found = true;
            }
        }
        if (!found)
        {
            str.Add(names);
        }
    }


    /// <summary>
    /// Saves all seven lists whenever this component is destroyed, for example when its scene
    /// unloads, so the next Start spawns from the moves made in this session. WriterData needs the
    /// PrefabsData folder to exist, because StreamWriter does not create directories.
    /// </summary>
    void OnDestroy()
    {
        WriterData("MainScene", StoreStringMain);
        WriterData("Home", StoreStringHome);
        WriterData("School", StoreStringSchool);
        WriterData("SuperMarket", StoreStringSuperMaket);
        WriterData("ToyShop", StoreStringToyShop);
        WriterData("Shengdanwu", StoreStringShengdanwu);
        WriterData("Waijing", StoreStringWaijing);
    }

    #region 用脚本存储了所要动态加载的物体名字
    /// <summary>
    /// Same as FindNameToIns but searches the live list of the current scene. A name moved here by
    /// ObjMove during this session is found, and one moved away is not, whatever the file said at
    /// Start.
    /// </summary>
    public void FindNameToObj(string Names)
    {
        switch (ST)
        {
            case SceneType.MainScene:
                for (int i = 0; i < StoreStringMain.Count; i++)
                {
                    if (StoreStringMain[i] == Names)
                    {
                        StartCoroutine(InsObject(Names));
                    }
                }
                break;

            case SceneType.Home:
                for (int i = 0; i < StoreStringHome.Count; i++)
                {
                    if (StoreStringHome[i] == Names)
                    {
                        StartCoroutine(InsObject(Names));
                    }
                }
                break;

            case SceneType.School:
                for (int i = 0; i < StoreStringSchool.Count; i++)
                {
                    if (StoreStringSchool[i] == Names)
                    {
                        StartCoroutine(InsObject(Names));
                    }
                }
                break;

            case SceneType.SuperMarket:
                for (int i = 0; i < StoreStringSuperMaket.Count; i++)
                {
                    if (StoreStringSuperMaket[i] == Names)
                    {
                        StartCoroutine(InsObject(Names));
                    }
                }
                break;

            case SceneType.ToyShop:
                for (int i = 0; i < StoreStringToyShop.Count; i++)
                {
                    if (StoreStringToyShop[i] == Names)
                    {
                        StartCoroutine(InsObject(Names));
                    }
                }
                break;

            case SceneType.Shengdanwu:
                for (int i = 0; i < StoreStringShengdanwu.Count; i++)
                {
                    if (StoreStringShengdanwu[i] == Names)
                    {
                        StartCoroutine(InsObject(Names));
                    }
                }
                break;

            case SceneType.waijing:
                for (int i = 0; i < StoreStringWaijing.Count; i++)
                {
                    if (StoreStringWaijing[i] == Names)
                    {
                        StartCoroutine(InsObject(Names));
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Opening with append false on the first entry wipes the old file, and every later entry is
    /// appended. An empty list empties the file, so names moved out of the scene do not come back.
    /// </summary>
    public void WriterData(string names, List<string> str)
    {
        if (str.Count == 0)
        {
            StreamWriter writer = new StreamWriter(Application.persistentDataPath + "/PrefabsData/" + "DataPrefabs" + names + ".json", false);
            writer.Close();
        }
        // Worked case: for the list A, B, the first pass truncates the file and writes "A?", and
        // the second appends "B?". That gives "A?B?", which Start splits back into A and B.
        for (int i = 0; i < str.Count; i++)
        {
            if (i == 0)
            {
                StreamWriter writer = new StreamWriter(Application.persistentDataPath + "/PrefabsData/" + "DataPrefabs" + names + ".json", false);
                writer.Write(str[i] + "?");
                writer.Close();
            }
            else
            {
                StreamWriter writer = new StreamWriter(Application.persistentDataPath + "/PrefabsData/" + "DataPrefabs" + names + ".json", true);
                writer.Write(str[i] + "?");
                writer.Close();
            }
        }
    }


    /// <summary>
    /// Acts only if a picture named after the raw MonsterName exists in the _pic folder. All scene
    /// lookups use the prefab name that FindMonsterName maps it to.
    /// </summary>
    public void InsMonster(string MonsterName)
    {
        string Name = FindMonsterName(MonsterName);
        if (File.Exists(Application.persistentDataPath + "/_pic/" + MonsterName + ".png"))
        {
            // GameObject.Find sees only active objects. An inactive copy therefore falls through
            // to the spawn branch rather than being reused.
            if (GameObject.Find(Name) != null)
            {
                // Detaching the object and clearing both Player target fields frees it from
                // whatever it was attached to before it is placed again.
                GameObject.Find(Name).transform.parent = null;
                GameObject.Find(Name).GetComponent<Player>().ShootedObj = null;
                GameObject.Find(Name).GetComponent<Player>().bfShootedObj = null;
                // Random.Range with ints excludes the upper bound, so rad runs from 25 to 74 and
                // the viewport x from 0.25 to 0.74. That places the object in the middle half of
                // the screen, at half height, 40 units in front of the main camera; rad 50 puts it
                // at screen centre.
                int rad = UnityEngine.Random.Range(25, 75);
                GameObject.Find(Name).transform.position = Camera.main.ViewportToWorldPoint(new Vector3((float)rad / 100, 0.5f, 40));

                // Smoke sits at the monster's x and y but 6 lower on z. The spawn branch below
                // uses a fixed z of -50 instead.
                GameObject go = Instantiate(smokes, new Vector3(GameObject.Find(Name).transform.position.x, GameObject.Find(Name).transform.position.y, GameObject.Find(Name).transform.position.z - 6), this.transform.rotation);
                go.transform.localScale = Vector3.one;
                GameObject.Find(Name).GetComponent<Player>().ShootRay();
            }
            else
            {
                // Any saved item_ file for this prefab name is deleted before the name is moved
                // and the prefab respawned.
                if (File.Exists(Application.persistentDataPath + "/character_json" + "/item_" + Name + ".json"))
                {
                    File.Delete(Application.persistentDataPath + "/character_json" + "/item_" + Name + ".json");
                }
                // FindMonster returns the scene whose list holds the name, and ObjMove moves it
                // into this scene's list so OnDestroy saves it here. If no list holds it,
                // FindMonster returns Error, ObjMove removes nothing, and the name is only added.
                ObjMove(FindMonster(Name), ST, Name, false);
                GameObject ins = Instantiate(Resources.Load(Name) as GameObject);
                ins.name = Name;
                ins.GetComponent<StorePrefabs>().ST = ST;
                int rad = UnityEngine.Random.Range(25, 75);
                ins.transform.position = Camera.main.ViewportToWorldPoint(new Vector3((float)rad / 100, 0.5f, 40));

                GameObject go = Instantiate(smokes, new Vector3(ins.transform.position.x, ins.transform.position.y, -50f), transform.rotation);
                go.transform.localScale = new Vector3(1f, 1f, 1f);
                ins.GetComponent<Player>().ShootRay();
            }
        }
    }

    /// <summary>
    /// Returns the first scene whose live list contains the name, checked in the order Main, Home,
    /// School, SuperMarket, Shengdanwu, ToyShop, waijing. The order only decides the result when a
    /// name is listed under two scenes. Error means no list holds it.
    /// </summary>
    public SceneType FindMonster(string MonsName)
    {
        for (int i = 0; i < StoreStringMain.Count; i++)
        {
            if (StoreStringMain[i] == MonsName)
            {
                return SceneType.MainScene;
            }
        }

        for (int i = 0; i < StoreStringHome.Count; i++)
        {
            if (StoreStringHome[i] == MonsName)
            {
                return SceneType.Home;
            }
        }

        for (int i = 0; i < StoreStringSchool.Count; i++)
        {
            if (StoreStringSchool[i] == MonsName)
            {
                return SceneType.School;
            }
        }

        for (int i = 0; i < StoreStringSuperMaket.Count; i++)
        {
            if (StoreStringSuperMaket[i] == MonsName)
            {
                return SceneType.SuperMarket;
            }
        }

        for (int i = 0; i < StoreStringShengdanwu.Count; i++)
        {
            if (StoreStringShengdanwu[i] == MonsName)
            {
                return SceneType.Shengdanwu;
            }
        }

        for (int i = 0; i < StoreStringToyShop.Count; i++)
        {
            if (StoreStringToyShop[i] == MonsName)
            {
                return SceneType.ToyShop;
            }
        }

        for (int i = 0; i < StoreStringWaijing.Count; i++)
        {
            if (StoreStringWaijing[i] == MonsName)
            {
                return SceneType.waijing;
            }
        }

        return SceneType.Error;
    }


    /// <summary>
    /// Removes the name from ST1's list, then adds it to ST2's. The order matters when ST1 equals
    /// ST2: adding first would find the name, skip it, and the removal would then drop it, whereas
    /// this order keeps one copy at the end. A SceneType with no case, such as Error, skips its
    /// half.
    /// </summary>
    public void ObjMove(SceneType ST1, SceneType ST2, string name, bool LoadDataPos = false)
    {
        switch (ST1)
        {
            case SceneType.MainScene:
                RemoveString(name, StoreStringMain);
                break;
            case SceneType.Home:
                RemoveString(name, StoreStringHome);
                break;
            case SceneType.School:
                RemoveString(name, StoreStringSchool);
                break;
            case SceneType.SuperMarket:
                RemoveString(name, StoreStringSuperMaket);
                break;
            case SceneType.ToyShop:
                RemoveString(name, StoreStringToyShop);
                break;
            case SceneType.Shengdanwu:
                RemoveString(name, StoreStringShengdanwu);
                break;
            case SceneType.waijing:
                RemoveString(name, StoreStringWaijing);
                break;
        }
        switch (ST2)
        {
            case SceneType.MainScene:
                AddString(name, StoreStringMain);
                break;
            case SceneType.Home:
                AddString(name, StoreStringHome);
                break;
            case SceneType.School:
                AddString(name, StoreStringSchool);
                break;
            case SceneType.SuperMarket:
                AddString(name, StoreStringSuperMaket);
                break;
            case SceneType.ToyShop:
                AddString(name, StoreStringToyShop);
                break;
            case SceneType.Shengdanwu:
                AddString(name, StoreStringShengdanwu);
                break;
            case SceneType.waijing:
                AddString(name, StoreStringWaijing);
                break;
        }
    }


    /// <summary>
    /// Maps six fixed input names to prefab names, and any other input returns string.Empty. The
    /// checks are separate ifs rather than else-ifs, but the six inputs differ, so at most one
    /// assigns.
    /// </summary>
    public string FindMonsterName(string name)
    {
        string Name = string.Empty;

        if (name == "BigBig")
        {
            Name = "ARZhubiguai";
        }
        if (name == "LongLeg")
        {
            Name = "ARChangtuihuahua";
        }
        if (name == "FatMan")
        {
            Name = "ARYuanxiaopang";
        }
        if (name == "XiaoLongXia")
        {
            Name = "ARXiaolongxia";
        }
        if (name == "CatMonster")
        {
            Name = "ARMiaomiao";
        }
        if (name == "DaZuiHou")
        {
            Name = "ARDazui";
        }
        return Name;
    }
    #endregion
}
