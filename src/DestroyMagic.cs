/*
 * Destroys its object after a lifetime counted in frame time: 1.5 s when fuck is set and 5 s
 * otherwise. Only in the second case is the object also destroyed as soon as LostScript's shared
 * isLost flag is true.
 */
using UnityEngine;

public class DestroyMagic : MonoBehaviour {

    private float endTime;
    private float startTime;
    public bool fuck = false;

	// Use this for initialization
	void Start () {

        if (fuck) endTime = 1.5f;
        else
        endTime = 5;
        startTime = 0;

    }
	
	// Update is called once per frame
	void Update () {

        if (fuck)
        {
            if (startTime >= endTime)
            {
                Destroy(gameObject);
            }
            startTime += Time.deltaTime;
        }
        else
        {
            if (startTime >= endTime)
            {
                Destroy(gameObject);
            }
            startTime += Time.deltaTime;

            if (LostScript.GetInstance().isLost)
            {
                Destroy(gameObject);
            }
        }
    }
}
