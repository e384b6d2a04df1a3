/*
 * Raises the trees and background with camera height at different rates to give parallax.
 */
using UnityEngine;

public class Parallaxing : MonoBehaviour {

	public Transform bg, trees;
	public float treeTransition;
	public float bgTransition;
	
	void Update ()
	{
		// Lerp clamps its fraction, so below camera height 3.78 both layers rest at 0.123, and
		// each layer stops moving once its fraction reaches 1.
		if(treeTransition < 1)
		{
			trees.position = Vector3.Lerp(new Vector3(trees.position.x, 0.123f, trees.position.z), new Vector3(trees.position.x, 10, trees.position.z), treeTransition);
		}
		if(bgTransition < 1)
		{
			bg.position = Vector3.Lerp(new Vector3(bg.position.x, 0.123f, bg.position.z), new Vector3(bg.position.x, 15, bg.position.z), bgTransition);
		}
		// The fractions use last frame's camera, and they reach 1 at camera height 14.78 for trees
		// and 19.78 for the background.
		treeTransition = (Camera.main.transform.position.y - 3.78f)/11;
		bgTransition = (Camera.main.transform.position.y - 3.78f)/16;
	}
	
}
