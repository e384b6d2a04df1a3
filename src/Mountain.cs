/*
 * When a Player-tagged collider enters, sends Push to that collider's parent.
 */
using UnityEngine;

public class Mountain : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.tag == "Player")
		{
			col.transform.parent.SendMessage("Push");
		}
	}
}
