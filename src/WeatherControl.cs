/*
 * Shows at most one weather object, chosen by the first line of Weather.json in the persistent
 * data folder. Spring, Summer, Autumn and Winter map to Weathers entries 0 to 3.
 */
using System.IO;
using UnityEngine;

public class WeatherControl : MonoBehaviour
{
	public GameObject[] Weathers;

	private void Start()
	{
		// Everything is hidden first, so a missing file, an empty file or any other first line
		// leaves no weather shown.
		for (int i = 0; i < Weathers.Length; i++)
		{
			Weathers[i].SetActive(value: false);
		}
		if (File.Exists(Application.persistentDataPath + "/Weather.json"))
		{
			StreamReader streamReader = new StreamReader(Application.persistentDataPath + "/Weather.json");
			string season = streamReader.ReadLine();
			streamReader.Close();
			if (season == null)
			{
				return;
			}
			// A match needs Weathers to hold at least four entries, or the index goes out of
			// range.
			switch (season)
			{
			case "Spring":
				Weathers[0].SetActive(value: true);
				break;
			case "Summer":
				Weathers[1].SetActive(value: true);
				break;
			case "Autumn":
				Weathers[2].SetActive(value: true);
				break;
			case "Winter":
				Weathers[3].SetActive(value: true);
				break;
			}
		}
	}

	private void Update()
	{
	}
}
