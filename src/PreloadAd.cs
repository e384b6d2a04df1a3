using UnityEngine;
using AppodealAds.Unity.Api;

public class PreloadAd : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
        string appKey = "YOUR_APPODEAL_APP_KEY";
        // Disable yandex network
        Appodeal.disableLocationPermissionCheck();
        Appodeal.disableNetwork("yandex");
		Appodeal.initialize(appKey, Appodeal.REWARDED_VIDEO);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// On Android, Escape is the back button.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
