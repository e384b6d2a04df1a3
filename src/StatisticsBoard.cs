/*
 * Fills four labels at start with lifetime stats from PlayerPrefs: jumps, deaths, highest climb
 * and total climb. The text is Russian when the system language is Russian and English otherwise.
 */
using UnityEngine;

public class StatisticsBoard : MonoBehaviour {

	public UnityEngine.UI.Text jumps;
	public UnityEngine.UI.Text deaths;
	public UnityEngine.UI.Text highestClimb;
	public UnityEngine.UI.Text totalClimb;
	
	void Start ()
	{
		// Unset keys read as 0, so a fresh install shows 0 and 0.0m.
		if(Application.systemLanguage != SystemLanguage.Russian)
		{
			jumps.text = "Jumps: " + PlayerPrefs.GetInt("JumpsCount").ToString();
			deaths.text = "Deaths: " + PlayerPrefs.GetInt("DeathsCount").ToString();
			// The "0.0" format rounds to one decimal, so 12.345 shows as 12.3m.
			highestClimb.text = "Highest Climb: " + PlayerPrefs.GetFloat("HighestClimb").ToString("0.0") + "m";
			totalClimb.text = "Total Climb: " + PlayerPrefs.GetFloat("TotalClimb").ToString("0.0") + "m";
		}else if(Application.systemLanguage == SystemLanguage.Russian)
		{
            
			jumps.text = "Прьжки: " + PlayerPrefs.GetInt("JumpsCount").ToString();
			deaths.text = "Смерти: " + PlayerPrefs.GetInt("DeathsCount").ToString();
			highestClimb.text = "Лучшая вьсота: " + PlayerPrefs.GetFloat("HighestClimb").ToString("0.0") + "м";
			totalClimb.text = "Всего пройдено: " + PlayerPrefs.GetFloat("TotalClimb").ToString("0.0") + "м";
		}	
	}
}
