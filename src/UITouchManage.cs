/*
 * Tracks up to two touches in a static slot pool. For each touch that began this frame, it
 * raycasts from the main camera into the scene and, by the collider's tag, plays the hit object's
 * Spine animation or Animator trigger plus its AudioSource. Each Update first frees slots whose
 * finger has lifted, then refreshes or claims slots for current touches, then handles the new
 * touches.
 */
using UnityEngine;
using System.Collections.Generic;

public class UITouchManage : MonoBehaviour {
    private class MyFinger
    {
        private static List<MyFinger> fingers = new List<MyFinger>();
        /// <summary>
        /// Creates the two slots lazily on first access. The list is static, so every UITouchManage
        /// shares it and it outlives scene changes.
        /// </summary>
        public static List<MyFinger> Fingers 
        {
            get
            {
                if (fingers.Count == 0)
                {
                    for (int i = 0; i < 2; i++)//当前可视模式上限是2
                    {
                        MyFinger finger = new MyFinger();
                        // An id of -1 marks a free slot; touch is only meaningful while id holds a
                        // fingerId.
                        finger.id = -1;
                        fingers.Add(finger); 
                    }
                }
                return fingers; 
            }
        }

        public int id = -1;
        public Touch touch; 
    }
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        Touch[] touches = Input.touches;//当前接收到的触点

        //任何一个触点上一针移除就把他的id设置为-1
        foreach (MyFinger item in MyFinger.Fingers)   
        {
            if (item.id == -1)
            {
                continue;
            }
            bool stillTouching = false;

            foreach (Touch item1 in touches)
            {
                if (item.id == item1.fingerId)
                {
                    stillTouching = true;
                    break;
                }
            }
            if (stillTouching == false)
            {
                item.id = -1;
            }
        }

        //更新当前手指的状态，精灵队列中有为了手指的元素就更新，没有就添加
        foreach (Touch item in touches)
        {
            bool hasSlot = false;
            foreach (MyFinger item2 in MyFinger.Fingers)
            {
                if (item.fingerId == item2.id)
                {
                    hasSlot = true;
                    item2.touch = item;
                    break;
                }
            }

            // A touch with no slot takes the first free one. When both slots are taken, a third
            // simultaneous touch is ignored until a slot frees.
            if (hasSlot == false)
            {
                foreach (MyFinger item3 in MyFinger.Fingers)
                {
                    if (item3.id == -1)
                    {
                        item3.id = item.fingerId;
                        item3.touch = item;
                        break;
                    }
                }
            }
        }
        
        //处理精灵队列,响应点击事件
        for (int i = 0; i < MyFinger.Fingers.Count; i++)
        {
            MyFinger finger = MyFinger.Fingers[i];
            // Phase Began holds only on the frame a finger lands, so each tap triggers once even
            // though the slot stays filled while the finger is held.
            if (finger.id != -1 && finger.touch.phase == TouchPhase.Began)
            {
                 Ray worldPoint = Camera.main.ScreenPointToRay(finger.touch.position);
                 RaycastHit Hit;
                if(Physics.Raycast(worldPoint,out Hit))
                {
                    switch(Hit.collider.tag)
                    {
                        case "Finish":
                           // Plays animation run on track 0 without looping. The hit object must
                           // also carry a SkeletonAnimation and an AudioSource.
                           Hit.collider.gameObject.GetComponent<Spine.Unity.SkeletonAnimation>().state.SetAnimation(0, "run", false);
                           Hit.collider.gameObject.GetComponent<AudioSource>().Play();
                            break;
                        case "Respawn":
                            Hit.collider.gameObject.GetComponent<Animator>().SetTrigger("go");
                            Hit.collider.gameObject.GetComponent<AudioSource>().Play();
                            break;
                    }
                }
            }
        }
	}
}
