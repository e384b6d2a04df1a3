using UnityEngine;

public class RateUsButton : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		
	}
	

	public void RateUs()
	{
		// The market: scheme hands the page to the Play Store app.
		Application.OpenURL("market://details?id=com.melrivia.cc");
	}
}
