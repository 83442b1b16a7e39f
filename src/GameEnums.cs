/// <summary>The scenes that hold the game's objects; PrefabsManage.ST names the one that is loaded.</summary>
public enum SceneType
{
    MainScene,
    Home,
    School,
    SuperMarket,
    ToyShop,
    Shengdanwu,
    waijing,
    Error
}

/// <summary>The language of the interface, numbered as FileStartCreate.StoreData writes it.</summary>
public enum Language
{
    English = 0,
    Chinese = 1,
    Spanish = 2,
    German = 3,
    French = 4,
    Arabic = 5,
    Japanese = 6,
    Russian = 7,
    Portuguese = 8,
    Korean = 9,
    Thai = 10
}

/// <summary>The language being taught; its number also names the language's audio pack file.</summary>
public enum LanguageGoEductaion
{
    bEnglish = 0,
    bChinese = 1,
    bSpanish = 2,
    bGerman = 3,
    bFrench = 4,
    bArabic = 5,
    bJapanese = 6,
    bRussion = 7,
    bPortuguese = 8,
    bKorean = 9,
    bThai = 10
}

/// <summary>Activation state of a product; Testhttp1 casts (jihuo)(i+1) for the i-th product.</summary>
public enum jihuo
{
    none = 0,
    A = 1,
    B = 2,
    C = 3
}

/// <summary>Where a carried item sits on a character.</summary>
public enum StorePos
{
    Left,
    Right,
    Head
}
