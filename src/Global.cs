/*
 * Holds one shared LoadName value through GetInstance, which creates the instance on its first
 * call and returns that same object after that.
 */
using UnityEngine;

public class Global
{
    public string LoadName;

    private static Global instance;
    public Global()
    {
        
    }

    public static Global GetInstance()
    {
        if (instance == null)
        {
            instance = new Global();
        }
        return instance;
    }
}
