/*
 * Moves and bounds a horizontally scrolling camera. Start picks a fixed x from the ST on
 * PrefabsManage together with the static ST. Each Update applies any pending isback reset, clamps
 * x to the two clamp fields, and fades Open by position. HouseInfo fills those clamps, inertia,
 * moveleft and moveright move the camera, and destroying it calls FileStartCreate.StoreData.
 */
using UnityEngine;
using System.Collections;

public class CameraControl : MonoBehaviour {
	/// <summary>
	/// Static flag: the next Update snaps the camera to (0, 0, -60) and clears it, and the clamp
	/// still applies in that same frame.
	/// </summary>
	public static bool isback = false;
	public float current_speed, boundary_speed, camera_clamp_x_left, camera_clamp_x_right;
	public GameObject Open = null;
	public bool hold = false;

	public static SceneType ST;


	/// <summary>
	/// If no branch matches, the camera keeps its scene position; under waijing only three ST
	/// values move it.
	/// </summary>
	void Start () {
		if(GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().ST == SceneType.MainScene){
		if(ST == SceneType.MainScene){
			this.transform.position = new Vector3(-0.6f, 0, -60);
		}
		else if(ST == SceneType.Home){
			this.transform.position = new Vector3(-20f, 0, -60);
		}
		else if(ST == SceneType.School){
			this.transform.position = new Vector3(10.5f, 0, -60);
		}
		else if(ST == SceneType.waijing){
			this.transform.position = new Vector3(39, 0, -60);
		}
		else {
			this.transform.position = new Vector3(36.5f, 0, -60);
		}
		} 
		else if(GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().ST == SceneType.waijing){
			if(ST == SceneType.ToyShop){
				this.transform.position = new Vector3(15, 0, -60);
			}
			else if(ST == SceneType.Shengdanwu){
				this.transform.position = new Vector3(-13, 0, -60);
			}else if(ST == SceneType.MainScene){
				this.transform.position = new Vector3(-13, 0, -60);
			}
		}
	}
	

	void Update () {

		if (isback) {
			this.transform.position = new Vector3(0, 0, -60);
			isback=false;
		}

		if (this.transform.position.x < camera_clamp_x_left) {
			this.transform.position = new Vector3 (camera_clamp_x_left, this.transform.position.y, this.transform.position.z);
			
		}
		else if (this.transform.position.x > camera_clamp_x_right) {
			this.transform.position = new Vector3 (camera_clamp_x_right, this.transform.position.y, this.transform.position.z);
			
		}
		// Alpha changes by 0.05 per frame, so a full fade takes 20 frames; Open is deactivated
		// once alpha reaches 0.
		if (Open != null) {
			if(GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().ST == SceneType.waijing){
			
		
				if (this.transform.position.x < (-10f)) {
					Open.SetActive(true);
					if(Open.GetComponent<UnityEngine.UI.Image>().color.a<1)
						Open.GetComponent<UnityEngine.UI.Image>().color+= new Color(0,0,0,0.05f);
				} else {
					if(Open.GetComponent<UnityEngine.UI.Image>().color.a>=0)
						Open.GetComponent<UnityEngine.UI.Image>().color-= new Color(0,0,0,0.05f);
					if(Open.GetComponent<UnityEngine.UI.Image>().color.a<=0)
						Open.SetActive(false);
				}
			}else if(GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().ST == SceneType.MainScene){
				if (this.transform.position.x > 40f) {
					Open.SetActive(true);
					if(Open.GetComponent<UnityEngine.UI.Image>().color.a<1)
						Open.GetComponent<UnityEngine.UI.Image>().color+= new Color(0,0,0,0.05f);
				} else {
					if(Open.GetComponent<UnityEngine.UI.Image>().color.a>=0)
						Open.GetComponent<UnityEngine.UI.Image>().color-= new Color(0,0,0,0.05f);
					if(Open.GetComponent<UnityEngine.UI.Image>().color.a<=0)
						Open.SetActive(false);
				}
			}
		}
	}
	
	
	public void set_clamp () {
		camera_clamp_x_left = GameObject.Find("HouseInfo").GetComponent<HouseInfo>().camera_clamp_x_left;
		camera_clamp_x_right = GameObject.Find("HouseInfo").GetComponent<HouseInfo>().camera_clamp_x_right;
		
	}
	//give camera inertia
	public IEnumerator inertia () {
		//set start speed , and if the dfferernce under 0.005f , then close func
		while (Mathf.Abs (current_speed) > 0.005f) {
			if (this.transform.position.x + 0.01f * (-current_speed) > camera_clamp_x_right) {
				break;				//if camera move out of right clamp , then stop
			}
			if (this.transform.position.x + 0.01f * (-current_speed) < camera_clamp_x_left) {
				break;				//if camera move out of left clamp , then stop
			}
			if (hold) {				//if camera hold , then break
				break;
			}
			// Each step keeps 90% of the speed: from 10 it moves 0.1, then 0.09, and ends after 73
			// steps.
			this.transform.Translate (0.01f * (-current_speed), 0, 0);
			//the power (current_speed) to be going small
			current_speed = current_speed - (current_speed * 0.1f);
			yield return new WaitForSeconds (0.01f);
		}

		// Zeroing here means every exit, including the breaks, leaves no speed behind for a later
		// run.
		current_speed = 0;
		yield return 0;
	}

	/// <summary>
	/// Speed grows as now_x drops below 0.25: now_x 0.1 with boundary_speed 2 moves left 0.3, and
	/// any overshoot past the clamp is corrected by Update.
	/// </summary>
	public void moveleft (float now_x) {
		if (this.transform .position.x> camera_clamp_x_left) {
			this.transform.Translate (-1 * (0.25f - now_x) * boundary_speed, 0, 0);
		}

	}

	/// <summary>
	/// Mirrors moveleft around 0.75: now_x 0.9 with boundary_speed 2 moves right 0.3.
	/// </summary>
	public void moveright (float now_x) {
		if (this.transform.position.x < camera_clamp_x_right) {
			this.transform.Translate (1 * Mathf.Abs (now_x - 0.75f) * boundary_speed, 0, 0);
		}
	}
	void OnDestroy () {
		FileStartCreate.StoreData ();
	}
}
