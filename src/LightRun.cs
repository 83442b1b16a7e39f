/*
 * Flashes the objects in `lights`. After each enable, all lights are off for one frame while
 * `deltime` rises above 0. From then on, when `isendlight` is set, even- and odd-indexed lights
 * take turns every 0.4 seconds; otherwise all stay off. `GoLight` and `CloseLight` switch every
 * light at once, but `Update` sets them again on a following frame.
 */
using UnityEngine;

public class LightRun : MonoBehaviour {

    public GameObject[] lights;
    private float curtime;
    public bool isendlight;
    public float deltime = 0f;
	// Use this for initialization
	void Start () {

    }
    void OnEnable()
    {
        // Resetting `deltime` gives each re-enable its off frame; `curtime` is not reset, so the
        // alternation resumes mid-cycle.
        deltime = 0f;
    }
    // Update is called once per frame
    void Update () {
		if (deltime>0)
        {
            if (isendlight)
            {
                curtime += Time.deltaTime;
                // From 0 to 0.4 s odd indices are on, and from 0.4 to 0.8 s even indices are on.
                // Past 0.8 s `curtime` returns to 0, and that frame changes nothing.
                if (curtime <= 0.4f)
                {
                    for (int i = 0; i < lights.Length; i++)
                    {
                        if (i % 2 == 0)
                        {
                            lights[i].SetActive(false);
                        }
                        else
                        {
                            lights[i].SetActive(true);
                        }
                    }
                }
                else if (curtime <= 0.8f)
                {
                    for (int i = 0; i < lights.Length; i++)
                    {
                        if (i % 2 == 0)
                        {
                            lights[i].SetActive(true);
                        }
                        else
                        {
                            lights[i].SetActive(false);
                        }
                    }
                }
                else
                {
                    curtime = 0f;
                }
            }
            else
            {
                for (int i = 0; i < lights.Length; i++)
                {
                    lights[i].SetActive(false);
                }
            }
        }
        else
        {
            deltime += Time.deltaTime;
            for (int i = 0; i < lights.Length; i++)
            {
                lights[i].SetActive(false);
            }
        }
    }

    public void GoLight()
    {
        for (int i = 0; i < lights.Length; i++)
        {
            lights[i].SetActive(true);
        }
    }
    public void CloseLight()
    {
        for (int i = 0; i < lights.Length; i++)
        {
            lights[i].SetActive(false);
        }
    }
}
