/*
 * When a collider tagged Player enters the trigger, plays a random sound from the array and, 1.6
 * seconds later, the Lose animation.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Death : MonoBehaviour {

	public AudioSource[] sfx;
	public Animator anim;

	void Start () {
		
	}
	
	private void OnTriggerEnter2D(Collider2D col) {
		if (col.tag == "Player") {
			sfx[Random.Range(0, sfx.Length)].Play ();
			Invoke ("Reload", 1.6f);
		}
	}

	public void Reload() {
		anim.Play ("Lose");
	}
}
