/*
 * Stacks 265 randomly chosen chunks along this object's up axis, 1.28 units apart, starting one
 * step above it and topping out 339.2 units up.
 */
using UnityEngine;

public class MountainGenerator : MonoBehaviour {
	
	public GameObject[] chunks;
	Vector3 spawnPos;

	// Use this for initialization
	void Start () 
	{
		spawnPos = this.transform.position;
		for(int i = 0; i < 265; i ++)
		{
			spawnPos += transform.up * 1.28f;
			Instantiate(chunks[Random.Range(0, chunks.Length)], spawnPos, this.transform.rotation);
		}
	}
}
