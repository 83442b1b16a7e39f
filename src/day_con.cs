/*
 * Switches a scene between day and night. The static isSun lets Start restore night after a scene
 * load. OnEnable chooses the sun animation from the zhezhao renderer's alpha. day_change flips
 * both flags, plays a day or night clip on HouseInfo, and fades the background colour and zhezhao
 * alpha in coroutines. At night it turns every deng light on, and by day it turns them off.
 */
using System.Collections;
using UnityEngine;

public class day_con : MonoBehaviour
{
	public Animator sun_ani;

	public SpriteRenderer bg_renderer;

	public SpriteRenderer zhezhao_renderer;

	public GameObject[] deng;

	public Animator clock_ani;

	public AudioClip[] ACs;

	/// <summary>
	/// Being static, this is shared by all instances and kept across scene loads. It starts as day.
	/// </summary>
	public static bool isSun = true;

	private void Start()
	{
		if (!isSun)
		{
			sun_ani.SetBool("sun", value: false);
			sun_ani.Play("riyue_night", -1, float.NegativeInfinity);
			zhezhao_renderer.color = new Color(1f, 1f, 1f, 1f);
			bg_renderer.color = new Color(0.0078f, 0.478f, 0.764f);
		}
	}

	private void OnEnable()
	{
		// An alpha of exactly 1 counts as night, which is the value Start sets and a finished fade
		// to 1 reaches.
		if (zhezhao_renderer.color.a == 1f)
		{
			sun_ani.SetBool("sun", value: false);
			sun_ani.Play("riyue_night", -1, float.NegativeInfinity);
		}
		else
		{
			sun_ani.SetBool("sun", value: true);
			sun_ani.Play("ruyue_start", -1, float.NegativeInfinity);
		}
	}

	private void Update()
	{
	}

	public void day_change()
	{
		// A fade still running toward the other state is stopped before the new one starts.
		StopAllCoroutines();
		isSun = !isSun;
		// The animator's "sun" flag flips separately from isSun. The two agree only while they
		// started out equal.
		sun_ani.SetBool("sun", !sun_ani.GetBool("sun"));
		if (sun_ani.GetBool("sun"))
		{
			GameObject.Find("HouseInfo").GetComponent<AudioSource>().clip = ACs[0];
		}
		else
		{
			GameObject.Find("HouseInfo").GetComponent<AudioSource>().clip = ACs[1];
		}
		GameObject.Find("HouseInfo").GetComponent<AudioSource>().Play();
		if (clock_ani != null)
		{
			clock_ani.SetTrigger("go");
		}
		if (!sun_ani.GetBool("sun"))
		{
			StartCoroutine(bg_color(new Color(0.0078f, 0.478f, 0.764f)));
		}
		else
		{
			StartCoroutine(bg_color(new Color(1f, 1f, 1f)));
		}
		if (!sun_ani.GetBool("sun"))
		{
			StartCoroutine(zhezhao(1f));
			for (int i = 0; i < deng.Length; i++)
			{
				if (deng[i] != null)
				{
					deng[i].GetComponent<light_con>().light_change(bTurnOn: true);
				}
			}
		}
		else
		{
			StartCoroutine(zhezhao(0f));
			for (int j = 0; j < deng.Length; j++)
			{
				if (deng[j] != null)
				{
					deng[j].GetComponent<light_con>().light_change(bTurnOn: false);
				}
			}
		}
	}

	private IEnumerator bg_color(Color color)
	{
		float t = 0f;
		Color start_color = bg_renderer.color;
		// Vector4.Lerp clamps t to 1, so after about 50 frames of 0.02 steps the colour equals the
		// target and the loop ends.
		while (bg_renderer.color != color)
		{
			bg_renderer.color = Vector4.Lerp(start_color, color, t);
			t += 0.02f;
			yield return null;
		}
	}

	private IEnumerator zhezhao(float alpha)
	{
		float t = 0f;
		float start_alpha = zhezhao_renderer.color.a;
		while (zhezhao_renderer.color.a != alpha)
		{
			// Mathf.Lerp clamps t, so about 10 frames of 0.1 steps reach the exact target alpha
			// and end the loop.
			zhezhao_renderer.color = new Color(zhezhao_renderer.color.r, zhezhao_renderer.color.g, zhezhao_renderer.color.b, Mathf.Lerp(start_alpha, alpha, t));
			t += 0.1f;
			yield return null;
		}
	}
}
