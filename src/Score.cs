/*
 * Shows the player's best height so far and moves the label's parent up to it.
 */
using UnityEngine;

public class Score : MonoBehaviour {
	
	public GameObject player;
	public UnityEngine.UI.Text scoreText;
	float maxScore;
	
	void FixedUpdate()
	{
		if(player.transform.position.y > 0)
		{
			// The label changes only on a new maximum above 0, since maxScore starts at 0.
			if(player.transform.position.y > maxScore)
			{
				scoreText.text = player.transform.position.y.ToString("0.0") + "m";
				scoreText.transform.parent.position = new Vector3(scoreText.transform.parent.position.x, player.transform.position.y, 0);
				maxScore = player.transform.position.y;
			}
		}
	}
}
