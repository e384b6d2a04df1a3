/*
 * Plays a fade and, 0.15 s later, loads the main scene, the tutorial or the menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoader : MonoBehaviour {
	
	public Animator anim;
	
	public void PreLoad()
	{
		Invoke("Load", 0.15f);
		if(anim != null)
		{
			anim.Play("FadeIn");
		}

	}
	
	void Load()
	{
		// A flag of 1 loads MainScene, while 0, also the value when the key is unset, shows the
		// tutorial once and sets the flag. Any other value loads nothing.
		if(PlayerPrefs.GetInt("Tutorial") == 1)
		{
			SceneManager.LoadScene("MainScene");
		}else if(PlayerPrefs.GetInt("Tutorial") == 0)
		{
			SceneManager.LoadScene("Tutorial");
			PlayerPrefs.SetInt("Tutorial", 1);
		}
	}

	public void PreLoad2()
	{
		Invoke("Load2", 0.15f);
		if(anim != null)
		{
			anim.Play("FadeIn");
		}

	}
	
	void Load2()
	{
		SceneManager.LoadScene("Menu");
	}
}
