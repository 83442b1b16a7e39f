/*
 * At Start, picks a background sprite from the length of the TextMesh text: over 24 characters
 * uses sp[1] with scale 2.1, 11–24 uses sp[1], and 10 or fewer uses sp[0]; later text changes are
 * not rechecked.
 */
using UnityEngine;

public class Changewenzi : MonoBehaviour {
	public TextMesh text;
	private string str=string.Empty;
	public Sprite[] sp=new Sprite[2];



	// Use this for initialization
	void Start () {
		
	
		str = text.text;
		if (str.Length>24) {

			GetComponent<SpriteRenderer> ().sprite = sp [1];
			transform.localScale = new Vector3 (2.1f, 2.1f, 2.1f);

	
		} else if(str.Length>10){
			GetComponent<SpriteRenderer> ().sprite = sp [1];
		}
		else  {
			GetComponent<SpriteRenderer> ().sprite = sp [0];
		}



	}

	// Update is called once per frame
	void Update () {
	
	}
}
