using UnityEngine;

public class Destory : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Destroys whatever enters the trigger, except objects parented under "daoju".
	/// </summary>
	void OnTriggerEnter(Collider other)//销毁粒子效果
	{
		//针对簸箕妈妈直接销毁，和吉他妈妈的2步销毁
        if (other.transform.parent == null || other.transform.parent.name != "daoju")
        {

			
			Destroy(other.gameObject);
		}
		
	}
}
