/*
 * Applies the shared static mycolor to the first material's _Color once, on the first Update.
 * Later changes to mycolor do not reach this object.
 */
using UnityEngine;

public class changfood : MonoBehaviour
{
	public static Color32 mycolor;

	private bool isFirst;

	private void Start()
	{
		isFirst = false;
	}

	private void Update()
	{
		if (!isFirst)
		{
			GetComponent<MeshRenderer>().materials[0].SetColor("_Color", mycolor);
			isFirst = true;
		}
	}
}
