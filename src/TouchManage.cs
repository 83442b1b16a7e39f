/*
 * Tracks up to two touches each frame in static MyFinger slots keyed by fingerId, and routes each
 * slot's touch phases to the object it grabbed. On Began, a raycast through the mask layers picks
 * a collider, and the collider's tag decides what goes into target at the slot's index and which
 * flag or component call starts. On Moved, the grabbed object follows the finger at depth 前置位置, or
 * this object pans horizontally within the CameraControl limits. On Ended or Canceled, the tag
 * picks the release action, and TouchTime against WaitTime tells a tap from a hold. TouchTime is
 * one field shared by both slots.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class TouchManage : MonoBehaviour
{

	/// <summary>
	/// Start also ORs layer 22 into whatever layers are set in the Inspector.
	/// </summary>
	public LayerMask mask; //The layer defined for the 3d model in clickdedection
	/// <summary>
	/// Start scales this by 1080 / Screen.dpi, so at 540 dpi the speed halves. Unity reports a dpi
	/// of 0 when it cannot read it, and the division then yields infinity.
	/// </summary>
	public float camera_speed;//Camera moves speed
	/// <summary>
	/// Half the frame's horizontal drag in pixels, set while panning; releasing on House or Ground
	/// hands it to CameraControl and sets it back to 0.
	/// </summary>
	float current_speed;
	/// <summary>
	/// World z given to every dragged object, so held objects share one depth.
	/// </summary>
	public float 前置位置;
	/// <summary>
	/// 用於設置的任務
	/// （設置開始喀） 
	/// </summary>
	public GameObject sun;
	public GameObject BackBt;
	/// <summary>
	/// A slot pairing a fingerId with the latest Touch for that finger; id -1 marks the slot as
	/// free.
	/// </summary>
	private class MyFinger//觸摸位置
	{
		public Touch touch;
		public int id = -1;
		/// <summary>
		/// Static, so all TouchManage instances share the same two slots.
		/// </summary>
		static List<MyFinger> fingers = new List<MyFinger>();
		/// <summary>
		/// Built lazily on first read with two free slots, so at most two fingers are tracked and
		/// any further finger is ignored.
		/// </summary>
		public static List<MyFinger> Fingers {
			get
			{
				if (fingers.Count == 0)
				{
					for (int i = 0; i < 2; i++)
					{
						MyFinger finger = new MyFinger();
						finger.id = -1;
						fingers.Add(finger);
					}

				}
				return fingers;
			}
		}

	}
	//被触摸物体的数组
	[SerializeField]
	GameObject [] target = new GameObject[10];
	//判断长按还是单击
	public float TouchTime;
	//可单击的最长时间（越短：按下关闭时间越短）
	public static float WaitTime=0.3f;

	/// <summary>
	/// The Inspector value is not kept: Start sets 5 on Android and 1 on every other platform.
	/// </summary>
	public float MoveSpeed = 1;// 移动速度

	void Start()
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			MoveSpeed = 5;
		}
		else
		{
			MoveSpeed = 1;

		}
		TouchTime = 0;
	
		print(Screen.dpi);
        float aspectRatio = (float)Screen.width / Screen.height;
		// 1080 is an int divided by the float dpi, so the result is a float and does not truncate.
		camera_speed *= 1080 / Screen.dpi;
		// Lets Input.touches report both fingers at once.
		Input.multiTouchEnabled = true;
		// The OR keeps the layers already in the mask and adds layer 22.
		mask = mask | (1 << 22);
	}

	/// <summary>
	/// 用於設置的任務
	/// （設置開始喀） 
	/// </summary>
	IEnumerator SetSun(bool sunTrue)
	{
		// After 0.1 s, sun and BackBt are both set to the same active state.
		yield return new WaitForSeconds(0.1f);
		sun.SetActive(sunTrue);
		BackBt.SetActive(sunTrue);
	}
	
	void Update()
	{
		
		Touch[] Detect_touch = Input.touches;
		// First pass: any slot whose finger no longer appears in Input.touches is freed.
		foreach (MyFinger item in MyFinger.Fingers)
		{
			if (item.id == -1)
			{
				continue;
			}
			bool fingerUpdate = false;
			foreach (Touch touch in Detect_touch)
			{

				if (item.id == touch.fingerId)
				{
					fingerUpdate = true;
					break;
				}
			}
			if (!fingerUpdate)
			{
				item.id = -1;
			}
		}
		// Second pass: a touch refreshes the slot holding its fingerId, or else claims the first
		// free slot. With fingers 0 and 1 held, finger 2 is dropped; once finger 0 lifts, finger 2
		// takes that slot on the next frame if it is still down.
		foreach (Touch touch in Detect_touch)
		{
			bool Have_touch = false;
			foreach (MyFinger finger in MyFinger.Fingers)
			{

				if (touch.fingerId == finger.id)
				{
					Have_touch = true;
					finger.touch = touch;
					break;
				}
			}
			if (!Have_touch)
			{
				foreach (MyFinger finger in MyFinger.Fingers)
				{
					if (finger.id == -1)
					{
						finger.id = touch.fingerId;
						finger.touch = touch;
						break;
					}
				}

			}
		}
		// The slot index i also indexes target, so only target[0] and target[1] are ever used
		// here.
		for (int i = 0; i < MyFinger.Fingers.Count; i++)
		{
			MyFinger finger = MyFinger.Fingers[i];
			if (finger.id != -1)
			{
				if (finger.touch.phase == TouchPhase.Began)
				{
					// The cast starts at the ray origin under the finger and goes straight along
					// world +z for 200 units, whatever way the camera faces.
					var ray = Camera.main.ScreenPointToRay(finger.touch.position);
					RaycastHit hit;
					if (Physics.Raycast(ray.origin,Vector3.forward,out hit, 200, mask))
					{
						Debug.DrawLine(ray.origin, hit.point);
						switch (hit.collider.tag)
						{
							// Only marks the Player as held; the Moved phase does the dragging.
							case "Player"://吉他
								target[i] = hit.collider.gameObject;

								target[i].GetComponent<Player>().hold = true;
						
								break;

							case "Item":
							
								// An Item whose parent is tagged MixFood selects that parent, so
								// the whole mix is grabbed as one object.
								if (hit.collider.transform.parent != null && hit.collider.transform.parent.tag == "MixFood" )
								{
									target[i] = hit.collider.transform.parent.gameObject;
								}
								else
								{
									target[i] = hit.collider.gameObject;
								}
								
									target[i].GetComponent<Item>().OutHand();
									if (target[i].GetComponent<SpriteRenderer>() != null)
									{
										// Drawn on top while held; release puts it back to 6.
										target[i].GetComponent<SpriteRenderer>().sortingOrder = 10;

									}
									
									//针对词卡需要添加的判断
									if (target[i].GetComponent<ClickPut>()!=null)
								{
									// Word cards with ClickPut get PutText(false). Otherwise a
									// show_dialog hides and plays the pronunciation from
									// ObjectGetInfo.
									target[i].GetComponent<ClickPut>().PutText(false);
								}
									else if (target[i].GetComponent<show_dialog>() != null)
								{
									target[i].GetComponent<show_dialog>().show(false);

									if (target[i].GetComponent<ObjectGetInfo>()!=null)
									{
										
										target[i].GetComponent<show_dialog>().PlaySetAudio(target[i].GetComponent<ObjectGetInfo>().ItemLoadInfo.发音文件);
									}
                                    else
                                    {
										// Objects without ObjectGetInfo must carry StaticObjGet
										// here.
										target[i].GetComponent<show_dialog>().PlaySetAudio(target[i].GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
									}
								}
								break;
							case "MixFood":
							
									target[i] = hit.collider.gameObject;
									target[i].GetComponent<Item>().hold = true;

								break;
							case "House"://房子
							case "Ground"://地面
							
								target[i] = hit.collider.gameObject;
								
								// CameraControl sits on this same object; its hold flag marks a
								// camera drag until release.
								GetComponent<CameraControl>().hold = true;
								break;
							case "Door":
							
								target[i] = hit.collider.gameObject;
						
								target[i].GetComponent<DoorCon>().moved = true;
								break;
							case "Animation":
							
								target[i] = hit.collider.gameObject;
						
								target[i].GetComponent<AnimationControl>().moved = true;
								// For wanjugou, the dog child's startPos is recorded; on release
								// it is compared with the new position to choose between walking
								// back and a tap.
								if (target[i].name == "wanjugou")
							 {
								target[i].GetComponent<ClickPut>().PutText(false);
								target[i].transform.GetChild(0).GetComponent<DogMove>().startPos = target[i].transform.position;
							 }
								break;
							case "lock":
							
								target[i] = hit.collider.gameObject;
								break;
							case "Enter":
							
								target[i] = hit.collider.gameObject;
								if(target[i].GetComponent<ClickPut>()!=null)
                                {
									target[i].GetComponent<ClickPut>().PutText(false);
                                }
								break;
						case "jimu":
								if(hit.collider.gameObject.transform.parent!=null)
                                {
									if (hit.collider.gameObject.transform.parent.tag == "Untagged")
									{

										target[i] = hit.collider.gameObject;
									
										StartCoroutine(target[i].GetComponent<jimuItem>().ChangeBig());
									}
									// Under daoju, the finger ends up dragging child index 1 of
									// the hit object, created via InsObj, after moving that child
									// under the object named Bg; Moveqiu.ismove stays false until
									// a Finish release.
									if (hit.collider.gameObject.transform.parent.gameObject.name ==("daoju"))
									{
											Moveqiu.ismove = false;
										hit.collider.gameObject.GetComponent<Moveqiu>().InsObj();
										target[i] = hit.collider.gameObject;
										
										while(target[i].transform.childCount==1)
                                        { }
											target[i] = hit.collider.gameObject.transform.GetChild(1).gameObject;
											target[i].transform.parent =GameObject.Find("Bg").transform;
									StartCoroutine(target[i].GetComponent<jimuItem>().ChangeBig());
									}
                                }
							
							break;
						case "Finish":
                            if (hit.collider.gameObject.name == "Bg")
                            {
								// Hitting Bg grabs its third child (index 2) and holds
								// Moveqiu.ismove false until the Finish release sets it true.
								target[i] = hit.collider.gameObject.transform.GetChild(2).gameObject;
								Moveqiu.ismove = false;
							 }
						
								break;
						}
					}
				}
				if (finger.touch.phase == TouchPhase.Stationary)
				{
					// Press time grows only on Stationary and Moved frames, not on Began, and
					// frames from both fingers add to the same TouchTime.
					TouchTime = TouchTime + Time.deltaTime;
				}
				if (finger.touch.phase == TouchPhase.Moved)
				{
					TouchTime = TouchTime + Time.deltaTime;
					if (target[i] != null)
					{
						switch (target[i].tag)
						{
						case "Player":
							if (target[i].GetComponent<Player>().hold)
							{
								// On the first dragged frame the child at index 0 is shown, the
								// Animator on bfShootedObj's parent gets go false, and
								// AmtZhangpeng.isOver is set.
								if (!target[i].transform.GetChild(0).gameObject.activeSelf)
								{
										target[i].transform.GetChild(0).gameObject.SetActive(true);
										target[i].GetComponent<Player>().bfShootedObj.transform.parent.GetComponent<Animator>().SetBool("go", false);
										AmtZhangpeng.isOver = true;
								}
								// Parenting to this transform makes the object move with the
								// camera when it pans.
								target[i].transform.parent = transform;
								target[i].transform.position = new Vector3(Camera.main.ScreenToWorldPoint(finger.touch.position).x, Camera.main.ScreenToWorldPoint(finger.touch.position).y, 前置位置);
							
								target[i].GetComponent<Player>().PlayerHold();
								}

							break;
						case "Animation":
							
								if (target[i].name == "wanjugou")
								{
									// The 0.5 offset on y keeps the dog above the fingertip.
									target[i].transform.position = new Vector3(Camera.main.ScreenToWorldPoint(finger.touch.position).x, Camera.main.ScreenToWorldPoint(finger.touch.position).y + 0.5f, 前置位置);
									target[i].transform.GetChild(0).GetComponent<Animator>().Play("hold");
									target[i].transform.GetChild(0).GetComponent<DogMove>().CameraMove();
								}
                                else
								{
		
									target[i].GetComponent<AnimationControl>().moved = true;
									// Pans opposite to the finger. Example: a 10 px drag with dt
									// 0.016, MoveSpeed 5 and dpi 326 moves the camera -0.16 units.
									// Scaling by 326 / dpi gives the same physical swipe the same
									// pan on every density.
									transform.Translate(-finger.touch.deltaPosition.x * Time.deltaTime * 0.2f * MoveSpeed * (326f / Screen.dpi), 0, 0);

									// Clamps x between CameraControl's left and right limits, so a
									// pan never leaves that range.
									transform.position = new Vector3(Mathf.Clamp(transform.position.x, GetComponent<CameraControl>().camera_clamp_x_left, GetComponent<CameraControl>().camera_clamp_x_right), transform.position.y, transform.position.z); ;   // 限制摄像机视野范围    
									current_speed = finger.touch.deltaPosition.x * 0.5f;

								}
								
								break;
						case "Door":
							
								target[i].GetComponent<DoorCon>().moved = true;
								transform.Translate(-finger.touch.deltaPosition.x * Time.deltaTime * 0.2f * MoveSpeed * (326f / Screen.dpi), 0, 0);
			
								transform.position = new Vector3(Mathf.Clamp(transform.position.x, GetComponent<CameraControl>().camera_clamp_x_left, GetComponent<CameraControl>().camera_clamp_x_right), transform.position.y, transform.position.z); ;   // 限制摄像机视野范围    
								current_speed = finger.touch.deltaPosition.x * 0.5f;
								
								break;
						case "MixFood":
							case "Item":
								// Follows the finger 0.5 units higher in y, at depth 前置位置.
								target[i].transform.position = new Vector3(Camera.main.ScreenToWorldPoint(finger.touch.position).x, Camera.main.ScreenToWorldPoint(finger.touch.position).y + 0.5f, 前置位置);
								target[i].GetComponent<Item>().hold = true;
								//针对词卡需要添加的判断
								if (target[i].GetComponent<ClickPut>() != null)
								{
									//如果有子物体，则对子物体里的控件进行设置
									if (target[i].GetComponent<ClickPut>().child != null)
									{
										if (target[i].GetComponent<ClickPut>().child.GetComponent<show_dialog>() != null)
										{
											target[i].GetComponent<ClickPut>().child.GetComponent<show_dialog>().touch = true;
											
										}
									}//没有child的话，就单独设置词卡自己的show_dialog
									else if (target[i].GetComponent<ClickPut>().GetComponent<show_dialog>() != null)
									{ 
										target[i].GetComponent<ClickPut>().GetComponent<show_dialog>().touch = true;
										
										
								}
								}
								else if(target[i].GetComponent<show_dialog>() != null)
                                {
									target[i].GetComponent<show_dialog>().touch = true;

								}
							
								// Parented to this object so a camera pan carries the held item
								// along.
								target[i].transform.parent = transform;
								break;
							case "House"://房子
							case "Ground"://地面
						
								transform.Translate(-finger.touch.deltaPosition.x * Time.deltaTime * 0.2f * MoveSpeed * (326f / Screen.dpi), 0, 0);
								transform.position = new Vector3(Mathf.Clamp(transform.position.x, GetComponent<CameraControl>().camera_clamp_x_left, GetComponent<CameraControl>().camera_clamp_x_right), transform.position.y, transform.position.z); ;   // 限制摄像机视野范围    
								current_speed = finger.touch.deltaPosition.x * 0.5f;
								break;
							case "lock":
								transform.Translate(-finger.touch.deltaPosition.x * Time.deltaTime * 0.2f * MoveSpeed * (326f / Screen.dpi), 0, 0);

								transform.position = new Vector3(Mathf.Clamp(transform.position.x, GetComponent<CameraControl>().camera_clamp_x_left, GetComponent<CameraControl>().camera_clamp_x_right), transform.position.y, transform.position.z); ;   // 限制摄像机视野范围    
								current_speed = finger.touch.deltaPosition.x * 0.5f;
								break;
							case "jimu":
								// Moveqiu blocks sit 0.4 left and 0.4 up from the finger; other
								// blocks sit 0.8 left and 0.8 up.
								if(target[i].GetComponent<Moveqiu>()!=null)
                                {
									
								target[i].transform.position = new Vector3(Camera.main.ScreenToWorldPoint(finger.touch.position).x-0.8f / 2, Camera.main.ScreenToWorldPoint(finger.touch.position).y + 0.8f / 2, 前置位置);
								}
                                else
                                {
									target[i].transform.position = new Vector3(Camera.main.ScreenToWorldPoint(finger.touch.position).x - 0.8f, Camera.main.ScreenToWorldPoint(finger.touch.position).y + 0.8f, 前置位置);

								}

							break;
						case "Finish":
							// Moves only vertically, by one unit per 40 pixels, so a 20 px drag
							// lifts it 0.5.
							target[i].transform.position = new Vector3(target[i].transform.position.x, target[i].transform.position.y +finger.touch.deltaPosition.y/40,target[i].transform.position.z);
							
							break;
						}
					}
				}
				// A touch the system cancels lets go of its target as a release does, but is no tap.
				if (finger.touch.phase == TouchPhase.Canceled)
				{
					// float.MaxValue fails every TouchTime < WaitTime and TouchTime < 0.5 test
					// below, so no tap action runs.
					TouchTime = float.MaxValue;
				}
				if (finger.touch.phase == TouchPhase.Ended || finger.touch.phase == TouchPhase.Canceled)
				{
					if (target[i] != null)
					{
						switch (target[i].tag)
						{
							case "House"://房子
							case "Ground"://地面
							
								// Release hands the last drag speed to CameraControl's inertia
								// coroutine, which runs on this component.
								GetComponent<CameraControl>().hold = false;
								GetComponent<CameraControl>().current_speed = current_speed;
								StartCoroutine(GetComponent<CameraControl>().inertia());
								current_speed = 0;
								break;
						case "Player":
							// A held Player is unparented either way, but a tap calls PlayerTouch
							// only when the Animator's fly bool is false.
							if (!target[i].GetComponent<Player>().ani.GetBool("fly"))
								{
								
									if (target[i].GetComponent<Player>().hold)
								{
									target[i].transform.parent = null;
								}
								// A tap is release within WaitTime of press: ten moving frames at
								// 0.016 s give 0.16 s, which is under 0.3 s and counts as a tap.
								if (TouchTime < WaitTime)
								{
									target[i].GetComponent<Player>().PlayerTouch();

								}
                            }
                            else
                            {
								if (target[i].GetComponent<Player>().hold)
								{
									target[i].transform.parent = null;
								}
							}

							target[i].gameObject.GetComponent<Player>().hold = false;


							break;
						    case "MixFood":
							case "Item":

								if(target[i].GetComponent<Item>().hold)
                                {
									target[i].transform.parent = null;
								}
								
								target[i].gameObject.GetComponent<Item>().hold = false;
									// Release resets scale, rotation and sorting order before any
									// tap handling, then ItemClick runs only for a tap.
									target[i].transform.localScale = Vector3.one;
									target[i].transform.localRotation = Quaternion.identity;
									if (target[i].GetComponent<SpriteRenderer>() != null)
									{
										target[i].GetComponent<SpriteRenderer>().sortingOrder = 6;
									}
									if (TouchTime < WaitTime)
									{
										target[i].GetComponent<Item>().ItemClick();
								}
								if (target[i].GetComponent<ClickPut>() != null)
							{
								//针对词卡需要添加的判断
								//如果有子物体，则对子物体里的控件进行设置
								if (target[i].GetComponent<ClickPut>().child != null)
								{
									if (target[i].GetComponent<ClickPut>().child.GetComponent<show_dialog>() != null)
									{
										
										target[i].GetComponent<ClickPut>().child.GetComponent<show_dialog>().touch = false;
										target[i].GetComponent<ClickPut>().child.GetComponent<show_dialog>().isFirst = false;
									}
								}//没有child的话，就单独设置词卡自己的show_dialog
								else if (target[i].GetComponent<ClickPut>().GetComponent<show_dialog>() != null)
								{
									target[i].GetComponent<ClickPut>().GetComponent<show_dialog>().touch = false;
									target[i].GetComponent<ClickPut>().GetComponent<show_dialog>().isFirst = false;
								}
							}
                            else
                            {
								if(target[i].GetComponent<show_dialog>()!=null)
                                {
									target[i].GetComponent<show_dialog>().touch = false;
									target[i].GetComponent<show_dialog>().isFirst = false;

								}
                            }
								break;
                            case "Animation":

							if (target[i].name == "wanjugou")
							{
								// A dog moved more than 1 unit from startPos plays move and walks
								// back; a smaller move counts as a tap or a plain release.
								if (Vector3.Distance(target[i].transform.GetChild(0).GetComponent<DogMove>().startPos, target[i].transform.position) > 1f)
								{
									target[i].transform.GetChild(0).GetComponent<Animator>().Play("move");
									StartCoroutine(target[i].transform.GetChild(0).GetComponent<DogMove>().back());
								}
                                else
                                {
									if (TouchTime < WaitTime)
									{
										target[i].GetComponent<AnimationControl>().ani_play();
									}
									
									target[i].GetComponent<AnimationControl>().moved = false;
								}
							}
                            else
                            {
                                if (TouchTime<WaitTime)
                                {
                                    target[i].GetComponent<AnimationControl>().ani_play();
                                }
                            target[i].GetComponent<AnimationControl>().moved = false;
                            }

							break;
						case "Door":
							// PutText needs a press under WaitTime, but the door opens under 0.5
							// s, so a 0.4 s press opens it without PutText.
							if(target[i].GetComponent<ClickPut>()!=null&& TouchTime < WaitTime)
                                {
									target[i].GetComponent<ClickPut>().PutText(false);
								}
							
								if (TouchTime < 0.5f)
								{
									target[i].GetComponent<DoorCon>().isOpen = true;
									target[i].GetComponent<DoorCon>().GoHouse();
								}
                               
                                target[i].GetComponent<DoorCon>().moved = false;
							
							break;
						case "lock":
							if (TouchTime < WaitTime)
							{
							target[i].GetComponent<lock_h1>().Click();
						}
							break;
						case "Enter":
							// Both checks match the object by name, so an Enter-tagged object with
							// any other name does nothing.
							if (target[i].name == "Enter" && TouchTime < WaitTime)
							{
								target[i].GetComponent<Enter>().EnterjimuScene();
							}
							if (target[i].name == "ms_shengdanshu_01" && TouchTime < WaitTime)
							{
								target[i].GetComponent<Enter>().EnterShengdanshuScene();
							}
							break;
						case "jimu":
							if (target[i].GetComponent<Moveqiu>()!=null)
                            {
								// Both kinds of block call ShootRay; Moveqiu blocks then call
								// OnDown, and the others shrink through ChangeLittle.
								target[i].GetComponent<jimuItem>().ShootRay();
								target[i].GetComponent<Moveqiu>().OnDown();

							}
                            else
                            {
							target[i].GetComponent<jimuItem>().ShootRay();
								StartCoroutine(target[i].GetComponent<jimuItem>().ChangeLittle());
							}
							break;
						case "Finish":
							// Lets Moveqiu move again after the Finish or daoju grab set it false.
							Moveqiu.ismove = true;
							break;
						}
						// Clearing the slot's target means the next Began starts without a
						// leftover object.
						target[i] = null;
						
					}
					// Every ended touch resets the press time, on a target or not.
					TouchTime = 0;
				}
			}

		}
			
		}
	//暂停触摸动画
	public IEnumerator pause_touch_ie()
	{
		yield return new WaitForSeconds(2.2f);
		
	}
	public void pause_touch()
	{
		StartCoroutine(pause_touch_ie());
	}
	
	
	
}
