/*
 * Controls a door that animates open and leads into another scene. Static entry and exit positions
 * are shared by every door and set in Start. GoHouse marks the close, pauses the "HouseInfo"
 * audio, disables the collider, starts the camera mask and records DoorST. After 0.8 s it loads
 * HouseName.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class DoorCon : MonoBehaviour {
	public bool moved = false;
	public string HouseName;
	public SceneType OutST;
	public SceneType DoorST;
	/// <summary>
	/// These statics are shared by every DoorCon, and each instance writes the same values in
	/// Start.
	/// </summary>
	public static Vector3 HomeInPos;
	public static Vector3 SchoolInPos;
	public static Vector3 SuperMarketInPos;
	public static Vector3 HomeOutPos;
	public static Vector3 SchoolOutPos;
	public static Vector3 SuperMarketOutPos;
	public static Vector3 ToyShopOutPos;
	public static Vector3 ToyShopInPos;
	public static Vector3 ShengdanOutPos;
	public static Vector3 ShengdanInPos;
	public static Vector3 WaijingOutPos;
	public static Vector3 WaijingInPos;
	public bool isOpen;
	Animator Ani;
	AudioSource AS;
	// Use this for initialization
	void Start () {
		Ani = GetComponent<Animator> ();
		AS = GetComponent<AudioSource> ();
		isOpen = false;
		HomeInPos = new Vector3 (-0.25f, -4.28f, 0f);
		HomeOutPos = new Vector3 (-18.7f, -4f, 0f);

		SchoolOutPos = new Vector3 (8f, -4f, 0f);

		SuperMarketOutPos = new Vector3 (33.77f, -4f, 0f);
		SchoolInPos = new Vector3 (0.03f, -3.76f, 0f);
		SuperMarketInPos = new Vector3 (5.29f, -3.98f, 0f);
		ToyShopInPos	 = new Vector3(-29f, -4.5f, -15f);
		ToyShopOutPos 	 = new Vector3(13.5f, -4f, -10f);
		ShengdanOutPos	 = new Vector3(-14f, -4.5f, -10f);
		ShengdanInPos 	 = new Vector3(-11f, -3.5f, -25f);
		WaijingInPos 	 = new Vector3(-19f, -4.5f, -10f);
		WaijingOutPos 	 = new Vector3(45f, -4.5f, 0f);


	}

	// Update is called once per frame
	void Update () {
		// isOpen works as a one-frame pulse. Update passes it to the animator's "open" bool and
		// clears it, so the door stays open only while something sets isOpen every frame.
		OpenDoor ();
		isOpen = false;
	}

	public void PlayAudioSource() {
		if (AS != null) {
			AS.Play ();
		}
	}

	public void OpenDoor() {
		if (Ani != null) {
			Ani.SetBool ("open", isOpen);
		}
	}

	public void GoHouse() {
		CloseScript.isClose = true;
		GameObject.Find ("HouseInfo").GetComponent<AudioSource> ().Pause ();
		// Disabling the collider here keeps the door from being entered a second time during the
		// delay.
		GetComponent<BoxCollider> ().enabled = false;
		Camera.main.GetComponent<MaskScript> ().go = true;
		CameraControl.ST = DoorST;
		// The 0.8 s delay gives the camera mask time to run before the scene changes.
		Invoke ("WaitGoHouse", 0.8f);
	}

	public void WaitGoHouse() {
		// HouseName must name a scene that can be loaded by name.
		SceneManager.LoadScene (HouseName);
	}
}
