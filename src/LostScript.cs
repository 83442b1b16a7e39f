/*
 * A lazily created shared instance holding one isLost flag, which DestroyMagic reads.
 */
using UnityEngine;

public class LostScript {

    public bool isLost = false;

    private static LostScript instance;

    public static LostScript GetInstance()
    {
        if (instance == null)
        {
            instance = new LostScript();
        }
        return instance;
    }
}
