/*
 * Plays the launch or explosion clip once at this object's position, at volumes 0.5 and 0.4.
 */
using UnityEngine;

public class PlaySounds : MonoBehaviour {

	public AudioClip launch;
	public AudioClip explosion;

	public void LaunchSound() {
		AudioSource.PlayClipAtPoint(launch, transform.position, 0.5f);
	}

	public void ExplosionSound() {
		AudioSource.PlayClipAtPoint(explosion, transform.position, 0.4f);
	}

}
