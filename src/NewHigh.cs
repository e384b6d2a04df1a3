/*
 * Once a second, turns sys1 on the first time a living climber comes near a saved positive highest
 * climb.
 */
using UnityEngine;

public class NewHigh : MonoBehaviour {
	
	public GameObject sys1;
	bool trigger = false;
	ClimberMovement mov;
	
	void Start () 
	{
		mov = GetComponent<ClimberMovement>();
		InvokeRepeating("Upd", 1, 1);
	}
	
	void Upd()
	{
		// The 0.5 margin fires half a unit early, and a saved record of 0 never fires.
		if(transform.position.y + 0.5f > PlayerPrefs.GetFloat("HighestClimb") 
		&& PlayerPrefs.GetFloat("HighestClimb") > 0 && !trigger && !mov.isDead)
		{
			sys1.SetActive(true);
			trigger = true;
		}
	}

}
