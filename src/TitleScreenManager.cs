/*
 * Runs the title screen over the game scene, using timer as a state machine. It counts to 15 and
 * is jumped to 10, 15, 20, 25 and 30 for the splat, prompt, menu, fade and start stages. Once the
 * fader is opaque, startGame hands audio, camera and control to the player script and disables
 * this object. Preload runs only the first time.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TitleScreenManager : MonoBehaviour
{
	public Animation titleAnimation;

	public Animation menuAnimation;

	public float timer;

	public AudioSource splatSound;

	public AudioSource introTheme;

	public AudioSource music;

	public GameObject buttonLightA;

	public GameObject buttonLightB;

	public GameObject buttonLightC;

	public Fadein fader;

	public Transform preloadPrefab;

	public Transform loadingText;

	public Playercontrol playerScript;

	public GameObject playerObject;

	public GameObject otherCameraObject;

	public GameObject screenFadeObject;

	public AudioListener playerListener;

	public AudioListener myListener;

	public bool loaded;

	public bool fingerStillDown;

	public TitleScreenManager()
	{
		timer = 0f;
		loaded = false;
		fingerStillDown = false;
	}

	public void Awake()
	{
		// Layer -1 ranks below the other clips, so init never overrides them.
		titleAnimation["prompt"].layer = 2;
		titleAnimation["tap"].layer = 3;
		titleAnimation["prompt"].wrapMode = WrapMode.Loop;
		titleAnimation["init"].layer = -1;
		titleAnimation["init"].wrapMode = WrapMode.Loop;
		menuAnimation["init"].wrapMode = WrapMode.Loop;
	}

	public void Update()
	{
		TitleScreenManager titleScreenManager;
		titleScreenManager = this;
		// Key a wipes all saved prefs; key s writes a new save with the shotgun owned at tier 1.
		if (Input.GetKeyDown("a"))
		{
			PlayerPrefs.DeleteAll();
		}
		else if (Input.GetKeyDown("s"))
		{
			titleScreenManager.initializeSave();
			PlayerPrefs.SetInt("weaponsOwned", 2);
			PlayerPrefs.SetInt("shotgunTier", 1);
		}
		if (timer < 15)
		{
			timer += Time.deltaTime;
		}
		// The isPlaying check keeps the theme from restarting each frame between 1 and 10 seconds.
		if (timer >= 1f && timer < 10)
		{
			if (!introTheme.isPlaying)
			{
				introTheme.Play();
			}
		}
		if (timer > 2.2f)
		{
			titleAnimation.Play("start");
		}
		if (timer >= 4 && timer < 10)
		{
			splatSound.Play();
			playerScript.mainMenuScores();
			timer = 10;
		}
		if (timer > 11.2f && timer < 15f)
		{
			timer = 15;
			titleAnimation.Play("prompt");
		}
		if (timer == 15 && iPhoneInput.touchCount > 0)
		{
			timer = 20;
			titleAnimation.Play("tap");
			// The touch that opens the menu stays flagged until every finger lifts, so it cannot
			// also press a button in this frame or later.
			fingerStillDown = true;
			if (PlayerPrefs.GetInt("level") == 0)
			{
				menuAnimation.Play("reveal2");
			}
			else
			{
				menuAnimation.Play("reveal");
			}
		}
		if (iPhoneInput.touchCount == 0)
		{
			fingerStillDown = false;
		}
		if (timer == 20 && iPhoneInput.touchCount > 0 && !fingerStillDown)
		{
			iPhoneTouch touch;
			touch = iPhoneInput.GetTouch(0);
			Ray ray = camera.ScreenPointToRay(touch.position);
			RaycastHit hit = default(RaycastHit);
			if (Physics.Raycast(ray, out hit, 100))
			{
				if (hit.transform.gameObject.tag == "NewGame")
				{
					buttonLightA.active = true;
					timer = 25;
					titleScreenManager.initializeSave();
					fader.gameObject.active = true;
					fader.fadeType = "out";
				}
				else if (hit.transform.gameObject.tag == "Resume")
				{
					buttonLightB.active = true;
					timer = 25;
					fader.gameObject.active = true;
					fader.fadeType = "out";
				}
				else if (hit.transform.gameObject.tag == "Tutorial")
				{
					buttonLightC.active = true;
					timer = 25;
					// Tutorial differs from Resume only by switching the player script into demo
					// mode.
					playerScript.demoMode = true;
					fader.gameObject.active = true;
					fader.fadeType = "out";
				}
			}
		}
		if (timer == 25 && !(fader.gameObject.renderer.material.color.a < 1))
		{
			// Moving to 30 makes the coroutines below start only once.
			timer = 30;
			if (!loaded)
			{
				StartCoroutine(titleScreenManager.preload());
				// Both coroutines run together: preload spawns at 0 and 0.1 seconds, and startGame
				// waits 2 seconds first. Later runs with loaded set start at once.
				StartCoroutine(titleScreenManager.startGame(2f));
			}
			else
			{
				StartCoroutine(titleScreenManager.startGame(0f));
			}
		}
	}

	/// <summary>
	/// After temp seconds, clears the digit objects, resets the menu, and passes audio and play to
	/// the player.
	/// </summary>
	public IEnumerator startGame(float temp)
	{
		yield return new WaitForSeconds(temp);
		GameObject[] digits = GameObject.FindGameObjectsWithTag("digit");
		for (int index = 0; index < digits.Length; index++)
		{
			Destroy(digits[index]);
		}
		loaded = true;
		buttonLightA.active = false;
		buttonLightB.active = false;
		buttonLightC.active = false;
		menuAnimation.Play("init", PlayMode.StopAll);
		titleAnimation.Play("init", PlayMode.StopAll);
		myListener.enabled = false;
		playerListener.enabled = true;
		screenFadeObject.active = true;
		otherCameraObject.active = true;
		music.Play();
		playerScript.gameStart();
		// Deactivating this object stops its Update and any coroutine on it, so it must come last.
		gameObject.active = false;
	}

	/// <summary>
	/// Writes new-game values; level 1 makes the next visit play reveal instead of reveal2.
	/// </summary>
	public void initializeSave()
	{
		PlayerPrefs.SetInt("pistolAmmo", 100);
		PlayerPrefs.SetInt("shotgunAmmo", 30);
		PlayerPrefs.SetInt("automaticAmmo", 100);
		PlayerPrefs.SetInt("explosiveAmmo", 10);
		PlayerPrefs.SetInt("sustainedAmmo", 100);
		PlayerPrefs.SetInt("level", 1);
		PlayerPrefs.SetInt("zombiesKilled", 0);
		PlayerPrefs.SetInt("cash", 0);
		PlayerPrefs.SetInt("health", 100);
		PlayerPrefs.SetInt("maxHealth", 100);
		PlayerPrefs.SetInt("weaponsOwned", 1);
		PlayerPrefs.SetInt("pistolTier", 1);
		PlayerPrefs.SetInt("shotgunTier", 0);
		PlayerPrefs.SetInt("automaticTier", 0);
		PlayerPrefs.SetInt("explosiveTier", 0);
		PlayerPrefs.SetInt("sustainedTier", 0);
	}

	public IEnumerator preload()
	{
		// The 0.1 second wait lets the loading text show before the preload prefab spawns.
		Instantiate(loadingText, new Vector3(0, 47.67181f, 16.04161f), Quaternion.identity);
		yield return new WaitForSeconds(0.1f);
		Instantiate(preloadPrefab, new Vector3(0, 48.735f, 9.368f), Quaternion.identity);
	}
}
