/*
 * Moves the camera smoothly toward the target's height plus a vertical offset, only ever upward,
 * never back down; Start forces a fixed portrait fullscreen resolution.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {

	public Transform target;
	public Vector3 offset;
	Vector3 savePos;
	public float dampTime = 0.15f;
	private Vector3 velocity = Vector3.zero;

	void Start () {
		Screen.SetResolution(720, 1280, true);

	}
	
	void Update () {
		if (target) {
			Vector3 point = new Vector3(0, target.position.y + offset.y, -10.0f);																				// Нов. центр
			if (point.y > transform.position.y) {
				transform.position = Vector3.SmoothDamp(transform.position, point, ref velocity, dampTime);									// Следим за игроком
			}
		}
	}
}
