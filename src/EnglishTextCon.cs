/*
 * Rewrites a duration label on this object's Text each time the object is enabled. The label keeps
 * the leading number and adds the unit word for FileStartCreate.language. Any earlier unit is
 * stripped first by splitting on the characters that begin each unit. This makes the rewrite
 * repeatable: "15分钟" becomes "15min" in English and goes back to "15分钟" in Chinese.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnglishTextCon : MonoBehaviour {

    /// <summary>
    /// Split replaces the array with a new one, so its initial size of 10 has no effect.
    /// </summary>
    private string[] sr = new string[10];

	// Use this for initialization
	void Start () {
	
	}

    /// <summary>
    /// The work is done only here, not in Start or Update, so a change of language applies the next
    /// time the object is enabled.
    /// </summary>
    void OnEnable()
    {
        switch (FileStartCreate.language)
        {
            case Language.English:
                // Only sr[0], the text before the first separator, is kept. Example: "15\nMinutos"
                // splits at '\n' into "15" and "Minutos". If the text begins with a separator,
                // sr[0] is empty and only the unit remains.
                sr = GetComponent<Text>().text.Split('分', 'm', 'M', '\n', '-', 'น', '분');
                GetComponent<Text>().text = sr[0] + "min";
                GetComponent<Text>().fontSize = 50;
                break;
            case Language.Chinese:
                sr = GetComponent<Text>().text.Split('m', '分', 'M', '\n', '-', 'น', '분');
                GetComponent<Text>().text = sr[0] + "分钟";
                GetComponent<Text>().fontSize = 50;
                break;
            case Language.Spanish:
                sr = GetComponent<Text>().text.Split('m', '分', 'M', '\n', '-', 'น', '분');
                GetComponent<Text>().text = sr[0] + "\nMinutos";
                GetComponent<Text>().fontSize = 40;
                break;
            case Language.German:
                sr = GetComponent<Text>().text.Split('m', '分', 'M', '\n', '-', 'น', '분');
                GetComponent<Text>().text = sr[0] + "\nMinuten";
                GetComponent<Text>().fontSize = 40;
                break;
            case Language.French:
                sr = GetComponent<Text>().text.Split('m', '分', 'M', '\n', '-', 'น', '분');
                GetComponent<Text>().text = sr[0] + "\nMinutes";
                GetComponent<Text>().fontSize = 40;
                break;
            case Language.Japanese:
                sr = GetComponent<Text>().text.Split('m', '分', 'M', '\n', '-', 'น', '분');
                GetComponent<Text>().text = sr[0] + "\n分";
                GetComponent<Text>().fontSize = 50;
                break;
            case Language.Arabic:
                sr = GetComponent<Text>().text.Split('m', '分', 'M', '\n', '-', 'น', '분');
                // The added '-' is one of the separators, so enabling the object again still
                // recovers the number.
                GetComponent<Text>().text = sr[0] + "\n-";
                GetComponent<Text>().fontSize = 50;
                break;
            case Language.Russian:
                sr = GetComponent<Text>().text.Split('m', '分', 'M', '\n', '-', 'น', '분');
                GetComponent<Text>().text = sr[0] + "\nMинут";
                GetComponent<Text>().fontSize = 40;
                break;
            case Language.Thai:
                sr = GetComponent<Text>().text.Split('m', '分', 'M', '\n', '-', 'น', '분');
                GetComponent<Text>().text = sr[0] + "\nนาที";
                GetComponent<Text>().fontSize = 40;
                break;
            case Language.Portuguese:
                sr = GetComponent<Text>().text.Split('m', '分', 'M', '\n', '-', 'น', '분');
                GetComponent<Text>().text = sr[0] + "\nMinutos";
                GetComponent<Text>().fontSize = 40;
                break;
            case Language.Korean:
                sr = GetComponent<Text>().text.Split('m', '分', 'M', '\n', '-', 'น', '분');
                GetComponent<Text>().text = sr[0] + "\n분";
                GetComponent<Text>().fontSize = 40;
                break;
        }
    }

	// Update is called once per frame
	void Update () {
	}
}
