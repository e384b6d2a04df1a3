/*
 * Runs one round of a click-to-jump climber. While the player rests on a stone, fuel swings
 * between 0 and 1, and a click launches the player upward by four times the current fuel.
 * CheckCollision then either accepts the landing and moves a red hazard line, or starts a death
 * with a physics tumble. Death offers one rewarded-video respawn per scene load; otherwise Reload
 * restarts the scene and stores climb statistics in PlayerPrefs, which Start reads back to place
 * markers.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

public class ClimberMovement : MonoBehaviour, IRewardedVideoAdListener														// Контролируем перемещение игрока
{
	Object[] sfx;
	Object[] Jsfx;
	Rigidbody2D rig;
	public string[] stringsRU;
	public string[] stringsEN;
	public SpriteRenderer pickaxeSprite;
	public LayerMask masks;   
	float ySize = 5.5f;
	Animator anim;
	public Transform arm;
	public Text bubble;
	public GameObject redLine;
	private float fuel;																											// Текущее топливо для перемещения
	/// <summary>
	/// Jump lerp factor: it rises 0.02 per fixed step during the jump animation and is zeroed by
	/// Jump and Death.
	/// </summary>
	public float clamp;
	public Vector3 targetPos;
	public GameObject pickaxePrefab;
	/// <summary>
	/// Highest y reached this run; it is the respawn height and the value saved on death.
	/// </summary>
	float climb;
	float time = 3f;



	void Start() {
        string appKey = "YOUR_APPODEAL_APP_KEY";
        // Отключаем Яндекс за ненадобностью
        Appodeal.disableNetwork("yandex");
        // Отключаем проверку наличия разрешения на доступ к локации
        Appodeal.disableLocationPermissionCheck();
        Appodeal.initialize(appKey, Appodeal.REWARDED_VIDEO);
        Appodeal.setRewardedVideoCallbacks(this);
        targetPos = transform.position;
		sfx = Resources.LoadAll("SFX/PickaxeHits");
		Jsfx = Resources.LoadAll("SFX/Jumps");
		anim = GetComponent<Animator>();
		rig = GetComponent<Rigidbody2D>();
		isCollided = true;
		PlayerPrefs.SetInt("TempJumps", 0);
		if (PlayerPrefs.GetFloat("HighestClimb") > 0) { Instantiate(score, new Vector3(0f, PlayerPrefs.GetFloat("HighestClimb"), 0f), Quaternion.identity); }
		redLine.transform.position = new Vector2(redLine.transform.position.x, redLine.transform.position.y + Random.Range(0f, 2f));
		if (Application.systemLanguage != SystemLanguage.Russian)
        {
			bubble.text = stringsEN[Random.Range(0, stringsEN.Length)];
		}
		else if (Application.systemLanguage == SystemLanguage.Russian)
        {
			bubble.text = stringsRU[Random.Range(0, stringsRU.Length)];
		}
		// Death markers are read from index 1 up to DeathsCount, matching the keys Reload writes.
		for (int i = 1; i <= PlayerPrefs.GetInt("DeathsCount"); i++) { Instantiate(deathSign, new Vector3(0f, PlayerPrefs.GetFloat("DeathClimb" + i), 0f), Quaternion.identity); }
	}

	/// <summary>
	/// Touching a Stone counts as landing: it re-enables jumping, shows the fuel arrow, and sets
	/// the flag CheckCollision reads.
	/// </summary>
	private void OnTriggerEnter2D(Collider2D col) 
	{
		if (col.tag == "Stone")
        {
			isCollided = true;
			arrowSprite.transform.parent.gameObject.SetActive(true);
		}
	}

    public void onRewardedVideoLoaded()
    {
        print("Video loaded");
    }

    public void onRewardedVideoFailedToLoad()
    {
        print("Video failed");
    }

    public void onRewardedVideoShown()
    {
        print("Video shown");
    }

    public void onRewardedVideoClosed(bool isClosed)
    {
        print("Video closed");
    }

    /// <summary>
    /// Clearing isDead makes the Reload already scheduled by Death do nothing, so the respawn two
    /// seconds later replaces the restart.
    /// </summary>
    public void onRewardedVideoFinished(int amount, string name)
    {
        Invoke("Respawn", 2);
        isDead = false;
    }

    /// <summary>
    /// Shows seven values, 6 down to 0, one per second, turning yellow at 3 and red at 1, spanning
    /// the six seconds before Death's scheduled Reload.
    /// </summary>
    IEnumerator CountDown()
    {
		if (Application.systemLanguage != SystemLanguage.Russian)
		{
			txt.text = "Respawn? " + 6;
            yield return new WaitForSeconds(1);
            txt.text = "Respawn? " + (6 - 1);
            yield return new WaitForSeconds(1);
            txt.text = "Respawn? " + (6 - 2);
            yield return new WaitForSeconds(1);
            txt.color = Color.yellow;
            txt.text = "Respawn? " + (6 - 3);
            yield return new WaitForSeconds(1);
            txt.text = "Respawn? " + (6 - 4);
            yield return new WaitForSeconds(1);
            txt.text = "Respawn? " + (6 - 5);
            txt.color = Color.red;
            yield return new WaitForSeconds(1);
            txt.text = "Respawn? " + 0;
        }
		else
		{
			txt.text = "Возрождение? " + 6;
			yield return new WaitForSeconds(1);
			txt.text = "Возрождение? " + (6 - 1);
			yield return new WaitForSeconds(1);
			txt.text = "Возрождение? " + (6 - 2);
			yield return new WaitForSeconds(1);
            txt.color = Color.yellow;
            txt.text = "Возрождение? " + (6 - 3);
			yield return new WaitForSeconds(1);
			txt.text = "Возрождение? " + (6 - 4);
			yield return new WaitForSeconds(1);
			txt.text = "Возрождение? " + (6 - 5);
            txt.color = Color.red;
            yield return new WaitForSeconds(1);
			txt.text = "Возрождение? " + 0;
		}
	}

    /// <summary>
    /// Puts the player back at x 0.5 at the highest height reached, stopped and kinematic, and sets
    /// isRespawned so a later death skips the ad offer.
    /// </summary>
    public void Respawn()
    {
		arrowSprite.transform.parent.gameObject.SetActive(true);
		canvas.SetActive(false);
		isRespawned = true;
		transform.position = new Vector3(0.5f, climb, 0f);
		isCollided = true;
		rig.isKinematic = true;
		rig.velocity = Vector3.zero;
		rig.constraints = RigidbodyConstraints2D.FreezeRotation;
		transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		anim.Play("ClimberRevive");
		rig.constraints = RigidbodyConstraints2D.FreezePositionX;
		isLineMoving = false;
		redLineClamp = 0;
		redLineTrigger = false;
		redLine.transform.position = new Vector2(redLine.transform.position.x, transform.position.y + Random.Range(1.5f, 3.60f));
	}

    public void ShowAd()
    {
        Appodeal.show(Appodeal.REWARDED_VIDEO);
    }

    void Death() {																												// Если игрок разбил камень
		clamp = 0f;
		isDead = true;
		// Only the first death per scene load, and only when a rewarded video is ready, shows the
		// countdown and waits six seconds; otherwise the scene restarts after 2.5 seconds.
		if (!isRespawned)
        {
			if (Appodeal.isLoaded(Appodeal.REWARDED_VIDEO))
			{
				canvas.SetActive(true);
				StartCoroutine(CountDown());
				Invoke("Reload", 6);
			}
            else
			{
				Invoke("Reload", 2.5f);
			}
		}
		else
        {
			Invoke("Reload", 2.5f);
		}
	}

	/// <summary>
	/// Does nothing if a respawn cleared isDead. SceneManager.LoadScene takes effect after the
	/// current frame, so this instance still writes the statistics below.
	/// </summary>
	public void Reload() {
		if (isDead)
		{
			SceneManager.LoadScene(SceneManager.GetActiveScene().name);																// Перезгружаем сцену
			PlayerPrefs.SetFloat("TotalClimb", PlayerPrefs.GetFloat("TotalClimb") + climb);											// Записываем, сколько пройдено за все время
			if (PlayerPrefs.GetFloat("HighestClimb") < climb)
			{
				PlayerPrefs.SetFloat("HighestClimb", climb);																		// Если пройдено больше, чем описано HighestClimb
				scr.InstertScore(climb);
			}
			PlayerPrefs.SetInt("DeathsCount", PlayerPrefs.GetInt("DeathsCount") + 1);
			// The count is incremented first, so the first death is stored as DeathClimb1: a death
			// at height 12.3 gives DeathsCount 1, DeathClimb1 12.3, and, if it is a new best,
			// InstertScore sends 123.
			PlayerPrefs.SetFloat("DeathClimb" + PlayerPrefs.GetInt("DeathsCount"), climb);
		}
	}

	public void CheckCollision() {
		AudioSource.PlayClipAtPoint((AudioClip)sfx[Random.Range(0, sfx.Length)], Camera.main.transform.position, 0.4f);
		if (isCollided)
		{
			isLineMoving = false;
			redLineClamp = 0;
			redLineTrigger = false;
			redLine.transform.position = new Vector2(redLine.transform.position.x, redLine.transform.position.y + Random.Range(1.5f, 3.60f));
			if (transform.position.y > 20)
			{
				int random = Random.Range(0, 100);
				// Above y 20 the line may start moving, with a chance that grows with height: at y
				// 24 the threshold is 90, so 91 to 99 pass, 9 in 100; at y 120 it is 82, 17 in
				// 100.
				if (random > 92f - transform.position.y / 12)
				{
					isLineMoving = true;
					pos1 = redLine.transform.position;
					pos2 = new Vector3(redLine.transform.position.x, redLine.transform.position.y + Random.Range(0.5f, 2f), 0f);
				}
			}
		}
		else {
			// The body becomes dynamic and unconstrained and is pushed up and left, while a
			// separate pickaxe object is spawned and thrown spinning.
			this.Death();
			anim.Play("Death");
			rig.isKinematic = false;
			rig.constraints = RigidbodyConstraints2D.None;
			rig.AddForce(new Vector2(-210f, 215f));
			arm.transform.rotation = Quaternion.Euler(0f, 0f, 350f);
			GameObject go = Instantiate(pickaxePrefab, pickaxeSprite.transform.position, Quaternion.Euler(0f, 0f, 0f));
            Rigidbody2D rigpi = go.GetComponent<Rigidbody2D>();
			rigpi.AddForce(new Vector2(-190f, 355f));
			rigpi.AddTorque(-315f);																									// Moment Sily
		}
	}

	public bool isDead;																											// Если игрок разбил камень
	public bool rotate;
	public bool isCollided;																										// Столкнулись ли с камнем
	/// <summary>
	/// Set by Respawn; it limits the ad respawn to once per scene load, since a reload creates a
	/// fresh instance.
	/// </summary>
	bool isRespawned;
	bool redLineTrigger;
	bool isLineMoving;
	public GameObject score;
	public AddScore scr;
	Vector3 pos1;
	Vector3 pos2;
	/// <summary>
	/// Lerp position between pos1 and pos2; it can overshoot 0 or 1 by one step, which Lerp clamps,
	/// before the direction flips.
	/// </summary>
	float redLineClamp;
	public Image arrowSprite;
	public Text txt;
	public GameObject canvas;
	public GameObject deathSign;
	bool trigger;

	void Update()
    {
		if(Input.GetKeyDown(KeyCode.Escape))
        {
			Application.Quit();
        }
		if (!isDead) {
			if (climb < transform.position.y) {
				climb = transform.position.y;
				PlayerPrefs.SetFloat("TempClimb", climb);
			}
			if (isCollided) {
				if (Input.GetMouseButtonDown (0)) {
					Jump ();
					trigger = false;
				}
			}
		}
	}

	void Jump() {																												// Отталкиваемся от камня и взлетаем
		arrowSprite.transform.parent.gameObject.SetActive(false);
		PlayerPrefs.SetInt("JumpsCount", PlayerPrefs.GetInt("JumpsCount") + 1);
		PlayerPrefs.SetInt("TempJumps", PlayerPrefs.GetInt("TempJumps") + 1);
		AudioSource.PlayClipAtPoint((AudioClip)Jsfx[Random.Range(0, Jsfx.Length)], Camera.main.transform.position, 0.4f);
		// Until the next Stone trigger sets isCollided again, CheckCollision treats the player as
		// airborne and kills it.
		isCollided = false;
		// Jump height is four times the charged fuel; for example, fuel 0.5 targets 2 units up.
		targetPos = transform.position + new Vector3(0, fuel * 4, 0);
		clamp = 0f;
		fuel = 0f;
		trigger = false;
		anim.SetTrigger("Jump");
	}

	void FixedUpdate() {
		if (!isDead) {
			if (redLine.transform.localScale.y > 1)
			{
				// The line's vertical scale shrinks toward 1 by an amount that grows with time: at
				// 60 seconds in, it is 0.001 per fixed step.
				redLine.transform.localScale = new Vector3(1f, redLine.transform.localScale.y - Time.timeSinceLevelLoad / 60000, 1f);
			}
			if (isLineMoving)
			{
				redLine.transform.position = Vector3.Lerp(pos1, pos2, redLineClamp);												// Линия, которая опасность перепрыгнуть
				if (redLineClamp > 1)
				{
					redLineTrigger = true;
				}
				else if (redLineClamp < 0)
				{
					redLineTrigger = false;
				}
				if (!redLineTrigger)
				{
					redLineClamp += 0.01f + Time.timeSinceLevelLoad / 2500f;
				}
				else
				{
					redLineClamp -= 0.01f + Time.timeSinceLevelLoad / 2500f;
				}
			}
			if (transform.position.y > PlayerPrefs.GetFloat("HighScore"))
			{
				PlayerPrefs.SetFloat("HighScore", transform.position.y);
			}
			if (anim.GetCurrentAnimatorStateInfo(0).IsName("ClimberJump"))
			{
				// The fraction of the remaining distance covered rises by 0.02 per step and
				// reaches 1 after 50 steps, when the player sits exactly on targetPos.
				transform.position = Vector3.Lerp(transform.position, targetPos, clamp);																		// Перемещяем игрока к точке, где установлены камни
				clamp += 0.02f;
			}
			if (isCollided)
			{
				if (fuel < 1 && !trigger)
                {
					// Fuel ping-pongs between 0 and 1 while on a stone; at 30 seconds each step is
					// 0.025, so a full fill takes about 40 steps.
					fuel += 0.015f + Time.timeSinceLevelLoad / 3000f;
				}
				else if (fuel > 0 && trigger)
                {
					fuel -= 0.015f + Time.timeSinceLevelLoad / 3000f;
				}

				if (!trigger && fuel >= 1f)
				{
					trigger = true;
				}
				else if (trigger && fuel <= 0f)
				{
					trigger = false;
				}
			}
			arrowSprite.color = Color.Lerp(new Color(0.2f, 1f, 0.2f, 1f), new Color(1, 0.2f, 0.2f, 1f), fuel);								// Меняем цвет топлива
			arrowSprite.fillAmount = fuel / 1f;
		}
	}
}
