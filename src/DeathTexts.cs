/*
 * Picks one of four images at random at start, scales each to its own width, and replays the
 * "Rate" animation every physics step when the first image is picked.
 */
using UnityEngine;

public class DeathTexts : MonoBehaviour {

	public Sprite[] imgs;
	public UnityEngine.UI.Image img;
	private int Randomize;
	public Animator anim;
	
	void Start () 
	{
		// The integer range excludes 100, so the bands below give imgs 0 to 3 odds of 10%, 33%,
		// 27% and 30%.
		Randomize = Random.Range(0, 100);
		if(Randomize < 10)
		{
			img.sprite = imgs[0];
			img.transform.localScale = new Vector3(279, 180, 1);
		}
		if(Randomize >= 10 && Randomize < 43)
		{
			img.sprite = imgs[1];
			img.transform.localScale = new Vector3(342, 180, 1);
		}
		if(Randomize >= 43 && Randomize < 70)
		{
			img.sprite = imgs[2];
			img.transform.localScale = new Vector3(324, 180, 1);
		}
		if(Randomize >= 70)
		{
			img.sprite = imgs[3];
			img.transform.localScale = new Vector3(639, 180, 1);
		}
	}
	
	void FixedUpdate () 
	{
		if(Randomize < 10) {anim.Play("Rate");}
	}
}
