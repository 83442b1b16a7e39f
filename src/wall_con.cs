using UnityEngine;

public class wall_con : MonoBehaviour {
	public Sprite[] sprites;
	public int num;
	public SpriteRenderer renderer;
	// Use this for initialization
	void Start () {
		num = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void change_pic() {
		// From the last sprite it wraps to 0; the first call after Start shows sprites[1].
		if (num >= sprites.Length - 1) {
			num = -1;
		}
		num = num + 1;
		renderer.sprite = sprites [num];
	}
}
