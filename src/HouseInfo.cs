/*
 * Derives camera and character limits from this object's BoxCollider bounds and pushes the camera
 * limits to the main camera's CameraControl; Awake already calls set_clamp, so Camera.main must
 * carry CameraControl by then.
 */
using UnityEngine;

public class HouseInfo : MonoBehaviour {
	public float character_clamp_y_up, character_clamp_y_down, camera_clamp_x_left, camera_clamp_x_right;
	protected BoxCollider colli;
	public bool define_clamp;
	public AudioClip house_bgm;

	void Awake () {
		colli = GetComponent<BoxCollider> ();
		// A 4:3 screen gives about 0 and keeps the 7.5 inset; 16:9 gives 0.44, so 9.6 applies and
		// a bounds min.x of -30 makes the left clamp -20.4.
		if((float)Screen.width / Screen.height - 1.3333 <= 0.01f){
		camera_clamp_x_left = colli.bounds.min.x + 7.5f;
		camera_clamp_x_right = colli.bounds.max.x - 7.5f;
		}else{
			camera_clamp_x_left = colli.bounds.min.x + 9.6f;
			camera_clamp_x_right = colli.bounds.max.x -9.6f;
		}
		character_clamp_y_up = colli.bounds.max.y;
		character_clamp_y_down = colli.bounds.min.y;
		set_clamp ();
	}
	
	void Update () {
		if (!define_clamp) {
			define_clamp = true;	
		}
	}
	//set camera clamp
	public void set_clamp () {
		if((float)Screen.width / Screen.height - 1.3333 <= 0.01f){
			camera_clamp_x_left = colli.bounds.min.x + 7.5f;
			camera_clamp_x_right = colli.bounds.max.x - 7.5f;
		}else{
			camera_clamp_x_left = colli.bounds.min.x + 9.6f;
			camera_clamp_x_right = colli.bounds.max.x -9.6f;
		}
		Camera.main.GetComponent<CameraControl> ().camera_clamp_x_left = camera_clamp_x_left;
		Camera.main.GetComponent<CameraControl> ().camera_clamp_x_right = camera_clamp_x_right;
		
	}
}
