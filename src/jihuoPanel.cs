/*
 * Runs the activation panel. Jihuo checks the codes stored locally in AR_Login.json against the
 * wanted ID, or asks Testhttp1 to verify online. Update watches testhttp1.isvalid for the result:
 * 1 shows the success text, and 2 opens the QRCode scene through Loading.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class jihuoPanel : MonoBehaviour {
	public GameObject zhezhao;
	private Animator an1;
	public GameObject AllCodeObj;
	public static jihuo ID = jihuo.none;  
	private string LoadName;
	public Text text;
	public Testhttp1 testhttp1;
	public Button bt1;
	public Button bt2;
	public TouchManage touch;
	private bool isOver;

	public bool AllID;
	// Use this for initialization
	void Start () {
		an1 = zhezhao.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		// isvalid is reset to 0 after each case, so each result is acted on only once.
		if (testhttp1.isvalid == 1) {
			text.gameObject.SetActive (true);
			text.GetComponent<Animator> ().Play ("jihuo");
			testhttp1.isvalid = 0;
		}
		if (testhttp1.isvalid == 2) {
			testhttp1.isvalid = 0;

			if (GameObject.Find ("PrefabsManage") != null) {
				AllCode.st = GameObject.Find ("PrefabsManage").GetComponent<PrefabsManage> ().ST;
			}
			// loading reads Global's LoadName, so it must be set before "Loading" is opened.
			Global.GetInstance ().LoadName = "QRCode";
				SceneManager.LoadScene ("Loading");
		}
	}

	public void Close() {
		if (touch != null) {
			touch.enabled = true;
		}
		zhezhao.SetActive (false);
		an1.SetBool ("go", false);
	}

	public void Jihuo() {
		// With no network, it spawns AllCodeObj under the Canvas instead of checking.
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			GameObject obj = Instantiate (AllCodeObj, GameObject.Find ("Canvas").transform);
			obj.transform.localScale = Vector3.one;
		}
		else 
		{
			if (File.Exists (Application.persistentDataPath + "/AR_Login.json")) {
				StreamReader sr = new StreamReader (Application.persistentDataPath + "/AR_Login.json");
				LoadName = sr.ReadLine ();
				sr.Close ();
				// The first line is split on '?' and the last piece is skipped. For example
				// "xxA?yyB?" gives "xxA", "yyB" and "", which marks A and B. Each used piece needs
				// at least three characters.
				string[] st = LoadName.Split ('?');
				print (st.Length);
				for (int i = 0; i < st.Length -1; i++) {
					string sx = st [i].Substring (2, 1);
					if (sx == "A") {
						testhttp.jihuoArr [0] = jihuo.A;
					}
					if (sx == "B") {
						testhttp.jihuoArr [1] = jihuo.B;
					}
					if (sx == "C") {
						testhttp.jihuoArr [2] = jihuo.C;
					}
				}
			
				// When no code was found, AllID routes to the product-wide check instead.
				if (testhttp.jihuoArr [0] == jihuo.none && testhttp.jihuoArr [1] == jihuo.none && testhttp.jihuoArr [2] == jihuo.none) {
					AllID = true;
				}
			
				if (!AllID) {
					for (int i = 0; i < testhttp.jihuoArr.Length; i++) {
						// A stored code equal to ID counts as activated right away, with no
						// request.
						if (testhttp.jihuoArr [i] == ID) {
						
							text.gameObject.SetActive (true);
							text.GetComponent<Animator> ().Play ("jihuo");
							bucon.isTrue = true;
							Close ();
							isOver = true;
							break;
						}
					}
					// With no local match, it makes one online check for the product name that
					// goes with ID.
					if (!isOver) {
						if (ID == jihuo.A) {
							GetComponent<Testhttp1> ().OneCheckByProduct ("怪兽小镇", jihuo.A);
						}
						if (ID == jihuo.B) {
							GetComponent<Testhttp1> ().OneCheckByProduct ("怪兽小镇MTB", jihuo.B);
						}
						if (ID == jihuo.C) {
							GetComponent<Testhttp1> ().OneCheckByProduct ("怪兽小镇C", jihuo.C);
						}
						// The buttons stay disabled while a request is pending.
						bt1.enabled = false;
						bt2.enabled = false;
					}
					// isOver is cleared so the next call starts fresh.
					isOver = false;
				} else {
					ActionProduct ();
					bt1.enabled = false;
					bt2.enabled = false;
				}
			} else {
				ActionProduct ();
				bt1.enabled = false;
				bt2.enabled = false;
			}
		}
	}

	public void ActionProduct() {
		// The static isTwo flag is set before the coroutine starts the product-wide check.
		Testhttp1.isTwo = true;
		StartCoroutine(GetComponent<Testhttp1>().TwoCheckByProduct(FileStartCreate.ProductName));
	}
}
