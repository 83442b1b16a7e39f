/*
 * Shows a monster slot as unlocked when a saved picture for MonsterName exists. Tapping then
 * spawns it through PrefabsManage, or plays "lock".
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class isMonster : MonoBehaviour {

	private PrefabsManage pm;
	public Sprite[] sp;
	private Image image;
	public string MonsterName;
	private bool isHave;
	private Animator am;

	// Use this for initialization
	void Start () {
		pm = GameObject.Find ("PrefabsManage").GetComponent<PrefabsManage> ();
		am = GetComponent<Animator> ();
		image = GetComponent<Image> ();
	}
	
	// Update is called once per frame
	void Update () {
		// The file is checked every frame, so a picture saved mid-scene unlocks the slot right
		// away.
		if (File.Exists (Application.persistentDataPath + "/_pic/" + MonsterName + ".png")) {
			// sp[0] is the unlocked sprite and sp[1] the locked one.
			image.sprite = sp [0];
			isHave = true;
		} else {

			image.sprite = sp [1];
			isHave = false;
		}
	}

	public void InsObj() {
		if (isHave) {
			pm.InsMonster (MonsterName);
		} else {
			am.Play ("lock");
		}
	}
}
