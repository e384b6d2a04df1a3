/*
 * Spawns one stone at a random rotation 1 to 3 units above this object, unless that point is at
 * height 300 or higher.
 */
using UnityEngine;

public class Generation : MonoBehaviour {

	public GameObject stone;

	// Use this for initialization
	void Start () 
	{
		Vector3 randPos = transform.position;
		randPos += new Vector3(0, Random.Range(1, 4), 0);	
		if(randPos.y < 300) Instantiate(stone, randPos, Quaternion.Euler(0, 0, Random.Range(0, 360)) );
	}
}
