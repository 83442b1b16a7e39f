using UnityEngine;

public class text_con : MonoBehaviour {
	private TextMesh textmesh;
	public string text_show;
	// Use this for initialization
	void Start () {
		// The loop also visits the inserted newlines, so the first break falls after 7 characters
		// and each later one after 5; e.g. 12 characters give "abcdefg\nhijkl".
		for (int i = 0; i < text_show.Length; i++) {
			if (i > 1 && i %6 == 1) {

				print ("n");
				text_show = text_show.Insert (i, "\n");
				print ("b");

			}

		}
		GetComponent<TextMesh> ().text = text_show;
		print ("ok");
	}
	
	// Update is called once per frame
	void Update () {

	}
}
