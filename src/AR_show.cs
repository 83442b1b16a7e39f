/*
 * Pops an object up while isTrue is set. Over 0.3 s it rises from y -0.2 to 0.25 and grows from
 * zero to unit scale, then holds there, fires the child Animator's Run trigger if isAnimat is set,
 * and starts the OpenEye sprite swap once. While isTrue is off it stays at zero scale. When
 * LostScript reports isLost, isTrue and the eye state are cleared, and back() rewinds the timer.
 */
using UnityEngine;
using System.Collections;

public class AR_show : MonoBehaviour {

    public Vector3 start_pos;
    public SpriteRenderer renderers;
    public Sprite[] face;
    public bool isTrue;
    public bool isAnimat;
    public float curnum;

    private float curTime;
    private bool isFirst;
	// Use this for initialization
	void Start () {
        if (renderers != null)
        {
            renderers.sprite = face[0];
        }

        start_pos = transform.localPosition;
        curnum = 1;
        isFirst = false;
	}
	
	// Update is called once per frame
	void Update () {
        if (isTrue)
        {
            // curTime only resets in back(), so a second pop-up without back() jumps straight to
            // the end pose.
            curTime += Time.deltaTime;
            if (curTime <= 0.3f)
            {
                // 3.33 maps 0–0.3 s onto 0–1; at 0.15 s, t is about 0.5 and y is about 0.025.
                transform.localPosition = new Vector3(0, Mathf.Lerp(-0.2f, 0.25f, curTime * 3.33f), 0);
                transform.localScale = Vector3.Lerp(Vector3.zero,Vector3.one,curTime*3.33f);
            }
            else
            {
                transform.localPosition = new Vector3(0, 0.25f, 0);
                transform.localScale = Vector3.one;
                if (isAnimat)
                {
                    // The trigger is set on every frame after 0.3 s while isAnimat is true.
                    GetComponentInChildren<Animator>().SetTrigger("Run");
                }

                if (!isFirst)
                {
                    if (renderers != null)
                    {
                        StartCoroutine(OpenEye());
                        isFirst = true;
                    }
                }


            }
            
        }
        else
        {
            transform.localScale = Vector3.zero;
        }



        if (LostScript.GetInstance().isLost)
        {
            isFirst = false;
            isTrue = false;
            if (renderers != null)
            {
                renderers.sprite = face[0];
            }
        }
	}

    /// <summary>
    /// Shows face[0] after 0.5 s and face[1] after a further 0.3 s, so face needs at least two
    /// sprites.
    /// </summary>
    public IEnumerator OpenEye()
    {
        yield return new WaitForSeconds(0.5f);
        renderers.sprite = face[0];
        yield return new WaitForSeconds(0.3f);
        renderers.sprite = face[1];

    }

    public void back()
    {
        curTime = 0;
        transform.localPosition = new Vector3(0, -0.1f, 0);
        if (renderers != null)
        {
            renderers.sprite = face[0];
        }
    }
}
