/*
 * Drives a draggable scene object, such as food, that reacts to whatever it lands on. While it is
 * held, Update casts a ray along +z each frame, filtered by a layer mask, and keeps the first
 * object hit in ShootedObj. Once it is released, Update looks up that object's tag in two parallel
 * lists built by GeneralTags and AddTags and calls the matching handler. Handlers attach the item
 * to a hand or head, slide it onto a surface with ToPlace, merge stackable foods into a MixFood
 * object, or eat or discard it and then call Reborn. Hold state, owner and position are loaded
 * through ItemPos in Start and saved again in OnDestroy unless the item is being reborn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Random = UnityEngine.Random;
public class Item : MonoBehaviour
{
	// 拿起物品
	public bool hold;

	// 物品检测到的第一个
	public GameObject ShootedObj;

	// 被替换掉的物品
	public GameObject bfShootedObj;

	// 是否重生
	public bool isReborn;

	// mask可以读取的物品
	public LayerMask mask;

	// 物品位置记录器
	public ItemPos ItemPosControl;
	/// <summary>
	/// Last known world position, refreshed at the end of every Update and written to
	/// ItemPosControl in OnDestroy.
	/// </summary>
	protected Vector3 ItemPo;

	// 重生场景
	public SceneType RebornHouse;
	/// <summary>
	/// Vertical limits read from HouseInfo in Start. TagsGround clamps the resting height to them,
	/// and toulan picks its drop height from ClampUp.
	/// </summary>
	protected float ClampUp;
	protected float ClampDown;

	// 食物颜色
	public int FoodColor;

	// 存储Item信息
	public ItemInfo loadInfo = new ItemInfo();
	/// <summary>
	/// Parallel lists: each TagsIndex stores TagsArray.Count at the moment it is added, so its
	/// index equals its position, and ExecuteArray at that position holds its handler. Adding to
	/// one list without the other shifts every later tag onto the wrong handler.
	/// </summary>
	protected List<TagsIndex> TagsArray = new List<TagsIndex>();
	protected List<Execute> ExecuteArray = new List<Execute>();
	protected delegate void Execute();
	// 临时使用变量
	public bool isChange;
	/// <summary>
	/// Ensures Update casts a ray only once by itself for an item that is not stored on a
	/// character; after that, rays come only from holding.
	/// </summary>
	public bool isFirst;

	public bool isTest = false;
	/// <summary>
	/// Order matters here. GeneralTags must run before AddTags so subclass tags take indices after
	/// the 14 general ones. ItemPosControl must exist before LoadPosInfo uses it. SetMask runs
	/// last, so its coroutines start after setup.
	/// </summary>
	private void Start()
	{
		isReborn = false;
		isFirst = false;
		ItemPosControl = new ItemPos();
		GeneralTags();
		// Requires a scene object named HouseInfo that carries a HouseInfo component; otherwise
		// Start throws here.
		ClampUp = GameObject.Find("HouseInfo").GetComponent<HouseInfo>().character_clamp_y_up;
		ClampDown = GameObject.Find("HouseInfo").GetComponent<HouseInfo>().character_clamp_y_down;
		AddTags();
		LoadPosInfo();
		if (GetComponent<ObjectGetInfo>() != null)
		{
			GetComponent<ObjectGetInfo>().get_info();
		}
		if (GetComponent<ObjectGetInfo>() != null)
		{
			SetAttribute();
		}
		SetMask();
		if (ItemPosControl == null)
		{
			ShootRay();
		}
	}
	// 读取位置并设置父物体
	public virtual void LoadPosInfo()
	{
		// Recorded before the saved data is read, so an item with no saved record stores its scene
		// position when it is destroyed.
		ItemPo = transform.position;
		if (ItemPosControl.LoadInfo(gameObject.name))
		{
			// A saved held state is restored only if the owning character can be found by name.
			// Otherwise the code falls through to the coordinate placement below.
			if (ItemPosControl.GetBoolChange() && GameObject.Find(ItemPosControl.GetParName()) != null)
			{
				// StoreSite slots are 0 for the left hand, 1 for the right hand, and 2 for any
				// other stored position (the head, set by TagsHead).
				if (ItemPosControl.SP == StorePos.Left)
				{
					transform.parent = GameObject.Find(ItemPosControl.GetParName()).GetComponent<Player>().StoreSite[0].transform;
					transform.localPosition = Vector3.zero;
					transform.localRotation = Quaternion.identity;
				}
				else if (ItemPosControl.SP == StorePos.Right)
				{
					transform.parent = GameObject.Find(ItemPosControl.GetParName()).GetComponent<Player>().StoreSite[1].transform;
					transform.localPosition = Vector3.zero;
					transform.localRotation = Quaternion.identity;
				}
				else
				{
					transform.parent = GameObject.Find(ItemPosControl.GetParName()).GetComponent<Player>().StoreSite[2].transform;
					transform.localPosition = Vector3.zero;
					transform.localRotation = Quaternion.identity;
				}
			}
			// 设置位置
			if (!ItemPosControl.GetBoolChange() || GameObject.Find(ItemPosControl.GetParName()) == null)
			{
				if (transform.parent == null)
				{
					// Only x and y come from the save; z is always forced to -50.
					transform.position = new Vector3(ItemPosControl.GetPos().x, ItemPosControl.GetPos().y, -50);
				}
				if (transform.parent != null)
				{
					// Inside one of the three Itemliwuhe containers, the item snaps to the
					// container's position instead of its saved coordinates.
					if (transform.parent.GetComponent<Itemliwuhe>() == null && transform.parent.GetComponent<Itemliwuhe_02>() == null && transform.parent.GetComponent<Itemliwuhe_03>() == null)
					{
						transform.position = new Vector3(ItemPosControl.GetPos().x, ItemPosControl.GetPos().y, -50);
					}
					else
					{
						transform.position = transform.parent.transform.position;
					}
				}
			}
		}
	}
	private void OnDestroy()
	{
		// Reborn sets isReborn, so an item being reborn skips this save.
		if (isReborn == false && ItemPosControl != null)
		{
			ItemPosControl.SetPos(ItemPo);
			ItemPosControl.SaveInfo(gameObject.name);
		}
	}
	// 设置Mask可以读取的物品
	public virtual void SetMask()
	{
        // Each 1 << n adds layer n to the raycast mask; for example, layer 20 adds the value
        // 1048576. The eight layers set without conditions here (20, 17, 9, 11, 14, 18, 15, 26)
        // are active from the start.
        mask = mask | (1 << 20); // construct控制
		mask = mask | (1 << 17); // place控制
		mask = mask | (1 << 9);  // player控制
		mask = mask | (1 << 11); // mouth控制
		mask = mask | (1 << 14); // 食物控制
		// The door layer 16 is added only 3 seconds after SetMask, so any ray cast before then
		// cannot hit a door.
		StartCoroutine(OpenDoorRay());
		mask = mask | (1 << 18); // 垃圾桶
		mask = mask | (1 << 15); // 冰箱位置
		mask = mask | (1 << 26);
		if (loadInfo != null)
        {
            // Mouth layer 19 and head layer 23 are opened only when the loaded item data allows
            // eating or wearing.
            if (loadInfo.mouth == true)
            {
                mask = mask | (1 << 19);
            }
			if( loadInfo.head == true)
            {
				mask = mask | (1 << 23);
			}
			// Stackable items in the SuperMarket scene also get layers 12 and 25, after a 1.5
			// second delay. This needs a scene object named PrefabsManage.
			if (loadInfo.叠加 == true && GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().ST == SceneType.SuperMarket)
			{
				StartCoroutine(OpenMixRay());
            }
        }
		if(loadInfo != null)
			FoodColor = loadInfo.食物颜色;
	}

	// 打开Mix UI Ray控制
	public IEnumerator OpenMixRay()
	{
		yield return new WaitForSeconds(1.5f);
		mask = mask | (1 << 12);
		mask = mask | (1 << 25); 
	}
	public IEnumerator OpenDoorRay()
	{
		yield return new WaitForSeconds(3.0f);
		mask = mask | (1 << 16);
	}
	// 给物品设置相关属性
	public virtual void SetAttribute()
	{
		// Adds a trigger box collider when none exists, grown by 0.1 in x and y and flattened to
		// zero depth. For example, a size of (1, 1, z) becomes (1.1, 1.1, 0).
		if (GetComponent<BoxCollider>() == null)
		{
			BoxCollider temp = gameObject.AddComponent<BoxCollider>();
            temp.isTrigger = true;
            temp.size = new Vector3(temp.size.x + 0.1f, temp.size.y + 0.1f, 0);
        }
		if (GetComponent<SpriteRenderer>() != null)
		{
			// Sorting order 6 draws the item over sprites with a lower order on the same sorting
			// layer.
			GetComponent<SpriteRenderer>().sortingOrder = 6;
		}
	}
	
	// 通用tag
	public void GeneralTags()
	{
		// 地面
		TagsArray.Add(new TagsIndex("Ground", TagsArray.Count));
		// Each tag is paired with the handler added right after it. Their positions must stay in
		// step, as explained at TagsArray.
		ExecuteArray.Add(TagsGround);
		// 滑块
		TagsArray.Add(new TagsIndex("Slipe", TagsArray.Count));
		ExecuteArray.Add(TagsSlipe);
		// 垃圾桶
		TagsArray.Add(new TagsIndex("Garbage", TagsArray.Count));
		ExecuteArray.Add(TagsGarbage);
		// 手
		TagsArray.Add(new TagsIndex("Hand", TagsArray.Count));
		ExecuteArray.Add(TagsHand);
		// 头
		TagsArray.Add(new TagsIndex("Head", TagsArray.Count));
		ExecuteArray.Add(TagsHead);
		// 嘴
		TagsArray.Add(new TagsIndex("Mouth", TagsArray.Count));
		ExecuteArray.Add(TagsMouth);
		// 自身
		TagsArray.Add(new TagsIndex("Player", TagsArray.Count));
		ExecuteArray.Add(TagsPlayer);
		// 门
		TagsArray.Add(new TagsIndex("Door", TagsArray.Count));
		ExecuteArray.Add(TagsDoor);
		// place
		TagsArray.Add(new TagsIndex("place", TagsArray.Count));
		ExecuteArray.Add(TagsPlace);
		// 柜子
		TagsArray.Add(new TagsIndex("guizi",TagsArray.Count));
		ExecuteArray.Add(TagsGuizi);
		// 物品
		TagsArray.Add(new TagsIndex("Item", TagsArray.Count));
		ExecuteArray.Add(TagsItem);
		// MixFood shares TagsItem with Item, so landing on an existing mix takes the same merge
		// path.
		TagsArray.Add(new TagsIndex("MixFood", TagsArray.Count));
		ExecuteArray.Add(TagsItem);
		// 滤网
		TagsArray.Add(new TagsIndex("lanzi",TagsArray.Count));
		ExecuteArray.Add(TagsLanZi);
		// 滤筐
		TagsArray.Add(new TagsIndex("lankuang",TagsArray.Count));
		ExecuteArray.Add(TagsLanKuang);
	}
	// 额外增加tag
	protected virtual void AddTags()
	{
	}
	// 物品行为系统
	private void Update()
	{
		// Runs one ray for a resting item on the first frame its saved state is not held, so it
		// can settle onto whatever lies beneath it.
		if(ItemPosControl != null)
		{
			if(isFirst == false && ItemPosControl.GetBoolChange() == false)
			{
				isFirst = true;
				ShootRay();
			}
		}
		// While held, the ray runs every frame, and ShootedObj keeps the last hit. After release,
		// the handler for that hit's tag runs each frame until a handler clears ShootedObj.
		if (hold == true)
		{
			isFirst = true;
			ShootRay();
			CameraMove();
		}
		else if (ShootedObj != null)
		{
			// 执行物品行为
			MainExecute(ShootedObj.tag);
		}
		ItemPo = transform.position;
	}
	// 执行物品行为
	public void MainExecute(string tags)
	{
		// Every TagsIndex whose Tags2Index gives something other than -1 for this tag invokes the
		// handler at that index. A tag with no entry does nothing.
		foreach (TagsIndex temp in TagsArray)
			if (temp.Tags2Index(tags) != -1)
				ExecuteArray[temp.Tags2Index(tags)]();
	}
	// 脱手操作
	public void OutHand()
	{
		// Clears the held flag and owner name, so the next LoadPosInfo places the item by saved
		// coordinates instead of on a character.
		if (ItemPosControl != null)
		{
			isChange = false;
			ItemPosControl.SetBoolChange(isChange);
			ItemPosControl.SetParName(string.Empty);
		}
	}
	// =============================================================================================
	// 手
	public virtual void TagsHand()
	{
		// Only an empty hand accepts the item. If the hand already has a child, nothing changes
		// and ShootedObj stays set, so the check repeats next frame.
		if (ShootedObj.transform.childCount == 0)
		{
			// 设置父物体
			transform.parent = ShootedObj.transform;
			//改变需要的数据
			if (ItemPosControl != null)
			{
				isChange = true;
				ItemPosControl.SetBoolChange(isChange);
				// Saves the owner's name and hand side so LoadPosInfo can re-parent the item to
				// the same StoreSite slot later.
				ItemPosControl.SetParName(transform.parent.GetComponent<HandControl>().Parent.name);
				if (transform.parent.GetComponent<HandControl>().isLeft)
				{
					ItemPosControl.SP = StorePos.Left;
				}
				else
					ItemPosControl.SP = StorePos.Right;
			}
			if (GetComponent<show_dialog>() != null)
				GetComponent<show_dialog>().Hide();
			// Turning off the hand's collider keeps other items' rays from hitting a hand that is
			// already occupied.
			ShootedObj.GetComponent<BoxCollider>().enabled = false;
			bfShootedObj = ShootedObj;
			// Moving the target to bfShootedObj and clearing ShootedObj stops Update from calling
			// this handler again.
			ShootedObj = null;
			transform.localPosition = Vector3.zero;
		}
	}
	// =============================================================================================
	// 头
	public void TagsHead()
	{
		if (ShootedObj.transform.childCount == 0)
		{
			// 设置父物体
			transform.parent = ShootedObj.transform;
			//改变需要的数据
			if (ItemPosControl != null && transform.parent.GetComponent<head_con>().parent.tag != "UI")
			{
				isChange = true;
				ItemPosControl.SetBoolChange(isChange);				
				ItemPosControl.SetParName(transform.parent.GetComponent<head_con>().parent.name);
				ItemPosControl.SP = StorePos.Head;
			}
			if (GetComponent<show_dialog>() != null)
				GetComponent<show_dialog>().Hide();
			ShootedObj.GetComponent<BoxCollider>().enabled = false;
			bfShootedObj = ShootedObj;
			ShootedObj = null;
			transform.localPosition = Vector3.zero;
		}
	}
	// =============================================================================================
	// 滤筐
	public void TagsLanKuang()
	{
		StartCoroutine(toulan());
	}
	// 柜子
	public void TagsGuizi()
	{

		// Parents the item to the cabinet first, then slides it to the cabinet's y and z while
		// keeping its own x.
		transform.parent = ShootedObj.transform;
		StartCoroutine(ToPlace(new Vector3(transform.position.x, ShootedObj.transform.position.y, ShootedObj.transform.position.z), 5, false));
	}
	// 物品
	public void TagsItem()
	{
		// ShootedObj is cleared first so this merge cannot repeat on the next frame, even when it
		// returns early.
		bfShootedObj = ShootedObj;
		ShootedObj = null;

		// Returns early when the target is a plain Item that has no load data or is not stackable.
		// A target that is MixFood, or has no Item component, continues to the merge.
		if (bfShootedObj.tag != "MixFood" && bfShootedObj.GetComponent<Item>() != null)
			if (bfShootedObj.GetComponent<Item>().loadInfo != null )
            {
                if (bfShootedObj.GetComponent<Item>().loadInfo.叠加 == false)
                    return;
            }
            else
                return;

		// mixType is 1 when this item is already a mix, 2 when the target is a mix, and 0 when
		// neither is. A smoke effect is spawned as a child in every case.
		int mixType = 0;

		if (transform.tag == "MixFood")
		{
			mixType = 1;
			GameObject smoke = Instantiate(Resources.Load("smoke", typeof(GameObject)), transform) as GameObject;
		}
		else if (bfShootedObj.tag == "MixFood")
		{
			mixType = 2;
			GameObject smoke = Instantiate(Resources.Load("smoke", typeof(GameObject)), transform) as GameObject;

		}
		else
		{
			mixType = 0;
			GameObject smoke = Instantiate(Resources.Load("smoke", typeof(GameObject)), transform) as GameObject;

		}
		MakeMix(mixType);

		// In tutorial mode, an item with a show_dialog component also loses its first child.
		if (FileStartCreate.bGoEductaion)
			if (GetComponent<show_dialog>() != null && transform.childCount != 0)
				Destroy(transform.GetChild(0).gameObject);
	}
	// 销毁FoodMix物体
	public void DestroyMixFoodObject(GameObject obj)
	{
		// Strips the components that make the piece an independent item. Unity's Destroy takes
		// effect at the end of the frame, so MakeMix can still read this object's Item.loadInfo
		// right after calling this.
		obj.transform.localRotation = Quaternion.identity;
		if (obj.GetComponent<ObjectGetInfo>() != null)
			Destroy(obj.GetComponent<ObjectGetInfo>());
		if (obj.GetComponent<StorePrefabs>() != null)
			Destroy(obj.GetComponent<StorePrefabs>());
		if (obj.GetComponent<BoxCollider>() != null)
			Destroy(obj.GetComponent<BoxCollider>());
		if (obj.GetComponent<Item>() != null)
			Destroy(obj.GetComponent<Item>());
	}

	// 请求混合		
	public void MakeMix(int Type)
	{
		// Builds or extends a MixFood stack whose MixfoodList keeps the pieces in order. Each case
		// swaps the merged pieces' sprites for the slice texture named in their load data.
		switch (Type)
		{
			// 0为两个混合物体
			case 0:
				// 从资源层获取MixFood
				GameObject mixFood = Instantiate(Resources.Load("MixFood", typeof(GameObject))) as GameObject;
				// 重命名为MixFood XXXX
				mixFood.name = "MixFood" + Random.Range(0, 9999).ToString();
				// 设置位置为被触发物体稍后
				mixFood.transform.position = new Vector3(bfShootedObj.transform.position.x, bfShootedObj.transform.position.y, bfShootedObj.transform.position.z + 0.1f);
				// 设置父物体
				bfShootedObj.transform.parent = mixFood.transform;
				// 获得颜色
				mixFood.GetComponent<Item>().FoodColor = GetComponent<Item>().FoodColor;
				// 销毁附加组件
				DestroyMixFoodObject(bfShootedObj);
				// 设置父物体 
				gameObject.transform.parent = mixFood.transform;
				// 销毁附加组件
				DestroyMixFoodObject(gameObject);
				// 切片
				GetComponent<SpriteRenderer>().sprite = Resources.Load("Texture/" + loadInfo.切片, typeof(Sprite)) as Sprite;
				bfShootedObj.GetComponent<SpriteRenderer>().sprite = Resources.Load("Texture/" + bfShootedObj.GetComponent<Item>().loadInfo.切片, typeof(Sprite)) as Sprite;
				// 深度设置
				bfShootedObj.transform.position = new Vector3(bfShootedObj.transform.position.x, bfShootedObj.transform.position.y, bfShootedObj.transform.position.z - 0.01f);
				// 添加物品列表
				mixFood.GetComponent<MixfoodList>().FoodObject.Add(bfShootedObj.gameObject);
				// The target becomes the base piece, and this item is inserted at index 0 with an
				// offset of half the target's rendered height. For example, a height of 0.4 gives
				// 0.2.
				mixFood.GetComponent<MixfoodList>().InsertObject(0, gameObject, bfShootedObj.gameObject.GetComponent<Renderer>().bounds.size.y / 2);
				break;
			// 1为触发的物体有一个是混合的物体
			case 1:
				//当前物体设置各种坐标位置
				transform.position = bfShootedObj.transform.position;
				//被触发的物体 父子关系设置
				bfShootedObj.transform.parent = transform;
				DestroyMixFoodObject(bfShootedObj);
				// 被触发物体切片
				bfShootedObj.GetComponent<SpriteRenderer>().sprite = Resources.Load("Texture/" + bfShootedObj.GetComponent<Item>().loadInfo.切片, typeof(Sprite)) as Sprite;

				// 无需设置被触发物体的坐标位置
				// 添加物体列表
				GetComponent<MixfoodList>().InsertObject(GetComponent<MixfoodList>().FoodObject.Count, bfShootedObj, bfShootedObj.GetComponent<Renderer>().bounds.size.y / 2);
				break;
			// 2为被触发的物体为混合物体
			case 2:
				//描述 触发物体和被触发的关系
				//触发物体的坐标 更新为 被触发物体的坐标
				//被触发物体的 父子关系要更新
				gameObject.transform.parent = bfShootedObj.transform;
				bfShootedObj.GetComponent<Item>().FoodColor = GetComponent<Item>().FoodColor;
				// 切片
				GetComponent<SpriteRenderer>().sprite = Resources.Load("Texture/" + loadInfo.切片, typeof(Sprite)) as Sprite;

				// 销毁附加组件
				DestroyMixFoodObject(gameObject);

				// 添加物体列表
				bfShootedObj.GetComponent<MixfoodList>().InsertObject(0, gameObject, bfShootedObj.GetComponent<MixfoodList>().FoodObject[0].GetComponent<Renderer>().bounds.size.y / 2);

				break;
		}
	}
	// 放置位置
	public void TagsPlace()
	{
		// Disabling the place's collider stops later rays from other items from hitting this spot.
		transform.parent = ShootedObj.transform;
		ShootedObj.GetComponent<BoxCollider>().enabled = false;
		StartCoroutine(ToPlace(new Vector3(transform.position.x, ShootedObj.transform.position.y, ShootedObj.transform.position.z), 10, false));
	}
	// 门
	public virtual void TagsDoor()
	{
		// The third ObjMove argument is the held flag. The door's GoHouse is then called on every
		// door landing.
		if (isChange)
			// 房门需要改变父物体
			GetComponent<StorePrefabs>().ObjMove(ShootedObj.GetComponent<DoorCon>().DoorST, ShootedObj.GetComponent<DoorCon>().OutST, true);
		else
			GetComponent<StorePrefabs>().ObjMove(ShootedObj.GetComponent<DoorCon>().DoorST, ShootedObj.GetComponent<DoorCon>().OutST, false);
		ShootedObj.GetComponent<DoorCon>().GoHouse();
	}
	// 自身
	public void TagsPlayer()
	{
		// Sits 1.2 below the character's y, with a z of 5 × y − 1.2. For example, a character y of
		// 2 gives a target y of 0.8 and a z of 8.8.
		StartCoroutine(ToPlace(new Vector3(transform.position.x, ShootedObj.transform.position.y - 1.2f, 5 * ShootedObj.transform.position.y - 1.2f), 10, false));
	}
	// 嘴
	public virtual void TagsMouth()
	{
		// 放置声音
		if (loadInfo != null)
		{
			// Drinks and foods play different mouth sounds. Both set the shared changfood.mycolor
			// from FoodColor, while an item without load data only plays the drink sound.
			if (loadInfo.drink == true)
			{
				ChangeColor(FoodColor);
				ShootedObj.GetComponent<mouth_con>().drink_audio();
			}
			else
			{
				ChangeColor(FoodColor);
				ShootedObj.GetComponent<mouth_con>().eat_audio();
			}
		}
		else
			ShootedObj.GetComponent<mouth_con>().drink_audio();
		// 1. 销毁物品
		StartCoroutine(change_scale(new Vector3(0, 0, 0), 5));
		// 为了教学销毁UI
		if (GetComponent<show_dialog>() != null)
			GetComponent<show_dialog>().Hide();
		// 2. 设置父物体为嘴
		transform.parent = ShootedObj.transform;
		// 3. 恢复原来位置
		StartCoroutine(tohand(5));
		// 5. 物品重生
		Invoke("Reborn", 3);
	}
	/// <summary>
	/// 改变食品颜色
	/// </summary>
	/// <param name="colorIndex"></param>
	public void ChangeColor(int colorIndex)
    {
        // Maps colour indices 1 to 5 to fixed colours, each channel divided by 255; for example,
        // 245 becomes about 0.96. Any other index leaves changfood.mycolor unchanged.
        if(colorIndex == 1)
        {
            changfood.mycolor = new Color(255f / 255f, 206f / 255f, 135f / 255f, 255f / 255f);
        }
        else if(colorIndex == 2)
        {
            changfood.mycolor = new Color(245f / 255f, 132f / 255f, 46f / 255f, 255f / 255f);
        }
        else if(colorIndex == 3)
        {
            changfood.mycolor = new Color(121f / 255f, 172f / 255f, 1f / 255f, 255f / 255f);
        }
        else if(colorIndex == 4)
        {
            changfood.mycolor = new Color(255f / 255f, 255f / 255f, 0f / 255f, 255f / 255f);
        }
        else if (colorIndex == 5)
        {
            changfood.mycolor = new Color(255f / 255f, 255f / 255f, 255f / 255f, 255f / 255f);
        }
    }
	// 垃圾桶
	public void TagsGarbage()
	{
		StartCoroutine(Diulaji());
	}
	// 地面
	public virtual void TagsGround()
	{
		// 防止将物体传送到上面去
		if (transform.position.y >= ClampUp)
		{
			StartCoroutine(ToPlace(new Vector3(transform.position.x, ClampUp, 5 * ClampUp), 10, false));
		}
		if (transform.position.y < ClampUp)
			if (transform.position.y > ClampDown)
			{
				StartCoroutine(ToPlace(new Vector3(transform.position.x, transform.position.y, 5 * transform.position.y), 10, false));
			}
		if (transform.position.y <= ClampDown)
		{
			StartCoroutine(ToPlace(new Vector3(transform.position.x, ClampDown, 5 * ClampDown), 10, false));
		}
	}
	// 滤紙
	public virtual void TagsLanZi()
    {
		// The basket registers the food, then ToPlace runs with isLanzi true, so at the end the
		// item is parented to the basket and its collider is turned off.
		ShootedObj.GetComponent<lanzi_con>().food_in(gameObject);
		StartCoroutine(ToPlace(new Vector3(ShootedObj.transform.position.x, ShootedObj.transform.position.y, ShootedObj.transform.position.z), 5, true));
    }
	// 滑块
	public void TagsSlipe()
	{
		// Keeps its own x, takes the slider's y, and sits 5 units lower in z than the slider.
		StartCoroutine(ToPlace(new Vector3(transform.position.x, ShootedObj.transform.position.y, ShootedObj.transform.position.z - 5), 10, false));
	}
	// 射线
	public void ShootRay()
	{
		// Resets rotation and scale, then casts from 0.05 above the pivot along +z for 200 units
		// against the mask. When nothing is hit, ShootedObj keeps its previous value.
		bfShootedObj = null;
		transform.localRotation = Quaternion.identity;
		transform.localScale = Vector3.one;
		RaycastHit hit;
		if (Physics.Raycast(new Vector3(transform.position.x, transform.position.y + 0.05f, transform.position.z), Vector3.forward, out hit, 200, mask))
		{
			Debug.DrawLine(transform.position, hit.point);
			switch (hit.collider.tag)
			{
				case "Hand":
					ShootedObj = hit.collider.gameObject;
					// Hand, door and garbage targets also get a flag set on them while the item
					// hovers.
					hit.collider.GetComponent<HandControl>().isStartUp = true;
					break;
				case "Door":
					ShootedObj = hit.collider.gameObject;
					hit.collider.GetComponent<DoorCon>().isOpen = true;
					break;

				case "Garbage":
					ShootedObj = hit.collider.gameObject;

					hit.collider.GetComponent<garbage_con>().get = true;

					break;
				case "Item":
					// An Item is accepted as a target only when both it and this item are
					// stackable, or when this item is already a mix. Otherwise ShootedObj is left
					// unchanged.
					if (hit.collider.gameObject.GetComponent<ObjectGetInfo>() != null && hit.collider.gameObject.GetComponent<ObjectGetInfo>().ItemLoadInfo.叠加 == true)
					{
						if (gameObject.tag == "MixFood" || GetComponent<ObjectGetInfo>().ItemLoadInfo.叠加 == true)
						{
							ShootedObj = hit.collider.gameObject;
						}
					}
					break;
				default:
					ShootedObj = hit.collider.gameObject;
					break;
			}
		}
	}
	// 脱手协程
	IEnumerator tohand(float speed)
	{
		if (ShootedObj != null)
		{
			bfShootedObj = ShootedObj;
			ShootedObj = null;
			// 2. 恢复原来位置
			// 直接把位置定在原点
			transform.localPosition = Vector3.zero;
		}

		yield return 0;
	}
	/// <summary>
	/// Steps 10 degrees per frame and compares the quaternion's z component, not an angle in
	/// degrees. The forward direction stops early if the item is picked up.
	/// </summary>
	IEnumerator change_rotation(Vector3 target_, bool back)
	{
		if (back == true)
		{
			while (transform.rotation.z < target_.z)
			{
				transform.Rotate(0, 0, 10);
				yield return 0;
			}
			transform.localRotation = Quaternion.identity;
		}

		else
		{
			while (transform.rotation.z > target_.z && hold == false)
			{
				transform.Rotate(0, 0, -10);
				yield return 0;
			}
		}
	}
	/// <summary>
	/// Tosses the item with a random sideways push, 10 upward and -2 in z, scaled by
	/// fixedDeltaTime. Each frame, 35 × fixedDeltaTime is taken off the upward speed until the item
	/// falls below stop_point.
	/// </summary>
	public IEnumerator out_out(float stop_point)
	{
		Vector3 Gravity = Vector3.zero;
		Gravity.x = Random.Range(-1.0f, 1.0f);
		Gravity.y = 10;
		Gravity.z = -2;
		transform.Translate(Gravity * Time.fixedDeltaTime);
		while (transform.position.y > stop_point)
		{
			transform.Translate(Gravity * Time.fixedDeltaTime);
			Gravity.y -= 35f * Time.fixedDeltaTime;
			yield return 0;
		}

		Vector3 before_pos = new Vector3(transform.position.x, stop_point, transform.position.z);
		// Bounces twice. With i = 0.15, it dips to y − 0.05, rises to y + 0.15 and returns. With i
		// = 0.05, it goes to y + 0.05 twice. Picking the item up ends each leg.
		float i = 0.15f;
		while (i > 0)
		{
			while (transform.position != new Vector3(before_pos.x, before_pos.y - i + 0.1f, before_pos.z) && !hold)
			{
				transform.position = Vector3.MoveTowards(transform.position, new Vector3(before_pos.x, before_pos.y - i + 0.1f, before_pos.z), 1.5f * Time.deltaTime);
				yield return 0;
			}
			while (transform.position != new Vector3(before_pos.x, before_pos.y + i, before_pos.z) && !hold)
			{
				transform.position = Vector3.MoveTowards(transform.position, new Vector3(before_pos.x, before_pos.y + i, before_pos.z), 1.5f * Time.deltaTime);
				yield return 0;
			}
			while (transform.position != new Vector3(before_pos.x, before_pos.y, before_pos.z) && !hold)
			{
				transform.position = Vector3.MoveTowards(transform.position, new Vector3(before_pos.x, before_pos.y, before_pos.z), 1.5f * Time.deltaTime);
				yield return 0;
			}
			i -= 0.1f;
		}
		transform.position = before_pos;
		// The collider is turned back on only after the toss and bounce have finished.
		GetComponent<BoxCollider>().enabled = true;
	}
	// 移动到物体协程
	public IEnumerator ToPlace(Vector3 target_transform, float speed, bool isLanzi = false)
	{
		if (isReborn == false)
		{
			if (ShootedObj != null)
			{
				bfShootedObj = ShootedObj;
				ShootedObj = null;
			}
			// Depth is set at once, and then x and y glide toward the target at the given speed
			// until within 0.01 or the item is picked up.
			transform.position = new Vector3(transform.position.x, transform.position.y, target_transform.z);
			//到达检测到的物体上方

			while (Vector3.Distance(transform.position, target_transform) >= 0.01f && hold == false)
			{
				transform.position = Vector3.MoveTowards(transform.position, target_transform, speed * Time.deltaTime);
				yield return 0;
			}
			transform.position = target_transform;
			Vector3 before_pos = new Vector3(transform.position.x, transform.position.y, transform.position.z);
			float i = 0.15f;
			while (i > 0)
			{
				while (transform.position != new Vector3(before_pos.x, before_pos.y - i + 0.1f, before_pos.z) && !hold)
				{
					transform.position = Vector3.MoveTowards(transform.position, new Vector3(before_pos.x, before_pos.y - i + 0.1f, before_pos.z), 1.5f * Time.deltaTime);
					yield return 0;
				}
				while (transform.position != new Vector3(before_pos.x, before_pos.y + i, before_pos.z) && !hold)
				{
					transform.position = Vector3.MoveTowards(transform.position, new Vector3(before_pos.x, before_pos.y + i, before_pos.z), 1.5f * Time.deltaTime);
					yield return 0;
				}
				while (transform.position != new Vector3(before_pos.x, before_pos.y, before_pos.z) && !hold)
				{
					transform.position = Vector3.MoveTowards(transform.position, new Vector3(before_pos.x, before_pos.y, before_pos.z), 1.5f * Time.deltaTime);
					yield return 0;
				}
				i -= 0.1f;
			}
		}
		else
		{
			// The reborn path moves in x and y only, skips the bounce, and clears isReborn at the
			// end.
			if (ShootedObj != null)
			{
				bfShootedObj = ShootedObj;
				ShootedObj = null;
			}
			transform.position = new Vector3(transform.position.x, transform.position.y, target_transform.z);
			while ((Mathf.Abs(transform.position.x - target_transform.x) > 0.01f && hold == false) ||
				(Mathf.Abs(transform.position.y - target_transform.y) > 0.01f && hold == false) ||
				(Mathf.Abs(transform.position.z - target_transform.z) > 0.01f && hold == false))
			{
				transform.position = Vector3.MoveTowards(transform.position, new Vector3(target_transform.x, target_transform.y, transform.position.z), speed * Time.deltaTime);
				yield return 0;
			}
			Vector3 before_pos = new Vector3(transform.position.x, transform.position.y, transform.position.z);
			while (transform.position != new Vector3(before_pos.x, before_pos.y, before_pos.z) && !hold)
			{
				transform.position = Vector3.MoveTowards(transform.position, new Vector3(before_pos.x, before_pos.y, before_pos.z), 1.5f * Time.deltaTime);
				yield return 0;
			}
			isReborn = false;
		}
		if (isLanzi)
		{
			GetComponent<BoxCollider>().enabled = false;
			if (bfShootedObj != null)
			{
				transform.parent = bfShootedObj.transform;
			}
		}
		// Tells the target's ClickPut, if any, to turn its text off once the item has settled.
		if (bfShootedObj != null)
		{
			if (bfShootedObj.GetComponent<ClickPut>() != null)
			{
				bfShootedObj.GetComponent<ClickPut>().PutText(false);
			}
		}
	}
	// 碰撞垃圾桶倒掉东西
	IEnumerator Diulaji()
	{
		bfShootedObj = ShootedObj;
		ShootedObj = null;
		Transform now_pos = this.transform;
		//到达检测到的物体上方
		while (transform.position != new Vector3(bfShootedObj.transform.position.x, bfShootedObj.transform.position.y + 1.5f, transform.position.z))
		{
			transform.position = Vector3.MoveTowards(transform.position, new Vector3(bfShootedObj.transform.position.x, bfShootedObj.transform.position.y + 1.5f, transform.position.z), 5 * Time.deltaTime);
			yield return 0;
		}
		transform.position = new Vector3(transform.position.x, transform.position.y, bfShootedObj.transform.position.z + 0.3f);
		StartCoroutine(change_scale(new Vector3(0, 0, 0), 5));
		bfShootedObj.GetComponent<garbage_con>().ani.SetTrigger("turn");
		if (bfShootedObj.GetComponent<garbage_con>().As != null)
		{
			bfShootedObj.GetComponent<garbage_con>().As.Play();
		}
		if (bfShootedObj != null)
		{
			if (bfShootedObj.GetComponent<ClickPut>() != null)
			{
				bfShootedObj.GetComponent<ClickPut>().PutText(false);
			}
		}
		while (transform.position != new Vector3(bfShootedObj.transform.position.x, bfShootedObj.transform.position.y + 0.2f, bfShootedObj.transform.position.z + 0.3f))
		{
			transform.position = Vector3.MoveTowards(transform.position, new Vector3(bfShootedObj.transform.position.x, bfShootedObj.transform.position.y + 0.2f, bfShootedObj.transform.position.z + 0.3f), 6 * Time.deltaTime);
			yield return 0;
		}
		
		Invoke("Reborn", 1);
	}
	// 滤篮
	IEnumerator toulan()
	{
		bfShootedObj = ShootedObj;
		ShootedObj = null;
		Transform now_pos = this.transform;
		// Starts 1 unit in front of the basket's hit point in z, then moves onto that point at
		// speed 10 before triggering both basket animations.
		transform.position = new Vector3(transform.position.x, transform.position.y, bfShootedObj.GetComponent<lankuang_con>().hit_point.position.z - 1);
		float t = 0;
		//到达检测到的物体上方
		while (transform.position != bfShootedObj.GetComponent<lankuang_con>().hit_point.position)
		{
			transform.position = Vector3.MoveTowards(transform.position, bfShootedObj.GetComponent<lankuang_con>().hit_point.position, 10 * Time.deltaTime);
			yield return 0;
		}
		bfShootedObj.GetComponent<lankuang_con>().lanban.SetTrigger("go");
		bfShootedObj.GetComponent<lankuang_con>().qiukuang.SetTrigger("go");
		// Picks a drop height within 0.2 below ClampUp, then falls to it through ToPlace.
		float random_y = Random.Range(ClampUp, ClampUp - 0.2f);
		StartCoroutine(ToPlace(new Vector3(transform.position.x, random_y, transform.position.z), 10, false));

	}
	IEnumerator change_scale(Vector3 target_, float speed)
	{
		// Only the x scale is compared, and the final assignment snaps all three axes to the
		// target.
		while (Mathf.Abs(transform.localScale.x - target_.x) > 0.01f)
		{
			transform.localScale = Vector3.MoveTowards(transform.localScale, target_, speed * Time.deltaTime);
			yield return 0;
		}
		transform.localScale = target_;
	}
	// 相机移动
	public void CameraMove()
	{
		// Pans the camera when the item is within the outer quarter of the viewport on either
		// side, passing the viewport x (0 to 1) to CameraControl.
		if (Camera.main.WorldToViewportPoint(transform.position).x < 0.25)
		{
			GameObject.Find("Main Camera").GetComponent<CameraControl>().moveleft(Camera.main.WorldToViewportPoint(transform.position).x);
		}
		if (Camera.main.WorldToViewportPoint(transform.position).x > 0.75)
		{
			GameObject.Find("Main Camera").GetComponent<CameraControl>().moveright(Camera.main.WorldToViewportPoint(transform.position).x);
		}

	}
	// 重启
	public virtual void Reborn()
	{
		// Setting isReborn stops OnDestroy from saving and sends ToPlace down its reborn path. The
		// item's saved JSON file is deleted first.
		isReborn = true;
		string deletepath = Application.persistentDataPath + "/item_json/item_" + gameObject.name + ".json";
		if (File.Exists(deletepath))
		{
			File.Delete(deletepath);
		}
		// Outside its home scene, the item is moved there through StorePrefabs before being
		// destroyed. Inside it, PrefabsManage re-creates it by name.
		if (GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().ST != RebornHouse)
		{
			GetComponent<StorePrefabs>().ObjMove(GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().ST, RebornHouse, false);
			Destroy(gameObject);
		}
		else
		{
			GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().FindNameToIns(gameObject.name);
			Destroy(gameObject);
		}
	}
	// 物品被触发行为
	public virtual void ItemClick()
	{
		Debug.Log("yyyy");
	}

}
