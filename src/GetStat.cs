/*
 * Fills two labels with the jump count and climb height stored under the Temp PlayerPrefs keys,
 * showing the climb to one decimal.
 */
using UnityEngine;

public class GetStat : MonoBehaviour {

	public UnityEngine.UI.Text jumpText;
	public UnityEngine.UI.Text highestclimbText;
	
	public void SetStats()
	{
		jumpText.text = "Jumps: " + PlayerPrefs.GetInt("TempJumps");
		highestclimbText.text = "Highest climb: " + PlayerPrefs.GetFloat("TempClimb").ToString("0.0") + "m";

	}
}
