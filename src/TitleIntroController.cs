/*
 * Runs the title screen as a state machine on timer. The timer counts real time up to 15, and the
 * code jumps it to 10, 15, 20 and 25 to mark the splat, prompt, menu and fade stages. A touch at
 * the prompt reveals the menu, and a later touch is raycast at tagged buttons. MainGame loads once
 * the fader is opaque.
 */
using System;
using UnityEngine;

[Serializable]
public class TitleIntroController : MonoBehaviour
{
	public Animation titleAnimation;

	public Animation menuAnimation;

	public float timer;

	public AudioSource splatSound;

	public GameObject buttonLightA;

	public GameObject buttonLightB;

	public GameObject buttonLightC;

	public Fadein fader;

	public GameObject ResumeButton;

	public TitleIntroController()
	{
		timer = 0f;
	}

	public void Awake()
	{
		// Higher layers get blend priority, so the tap animation overrides the looping prompt.
		titleAnimation["prompt"].layer = 2;
		titleAnimation["tap"].layer = 3;
		titleAnimation["prompt"].wrapMode = WrapMode.Loop;
	}

	public void Update()
	{
		// Counting stops at 15, so the exact state values 15, 20 and 25 stay fixed for the
		// equality tests below.
		if (timer < 15)
		{
			timer += Time.deltaTime;
		}
		if (timer > 2.2f)
		{
			titleAnimation.Play("start");
		}
		if (timer >= 4 && timer < 10)
		{
			splatSound.Play();
			timer = 10;
		}
		// Between 10 and 11.2 the timer keeps counting, which gives about 1.2 seconds after the
		// splat before the prompt.
		if (timer > 11.2f && timer < 15f)
		{
			timer = 15;
			titleAnimation.Play("prompt");
		}
		if (timer == 15 && iPhoneInput.touchCount > 0)
		{
			timer = 20;
			titleAnimation.Play("tap");
			// GetInt returns 0 for a missing key, so a device with no save gets the reveal2 menu.
			if (PlayerPrefs.GetInt("level") == 0)
			{
				menuAnimation.Play("reveal2");
			}
			else
			{
				menuAnimation.Play("reveal");
			}
		}
		if (timer == 20 && iPhoneInput.touchCount > 0)
		{
			iPhoneTouch touch;
			touch = iPhoneInput.GetTouch(0);
			Ray ray = Camera.main.ScreenPointToRay(touch.position);
			RaycastHit hit = default(RaycastHit);
			if (Physics.Raycast(ray, out hit, 100))
			{
				if (hit.transform.gameObject.tag == "NewGame")
				{
					buttonLightA.active = true;
					timer = 25;
					initializeSave();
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
					fader.gameObject.active = true;
					fader.fadeType = "out";
				}
			}
		}
		if (timer == 25 && !(fader.gameObject.renderer.material.color.a < 1))
		{
			Application.LoadLevel("MainGame");
		}
	}

	/// <summary>
	/// Writes new-game defaults; level becomes 1, so the next title visit plays reveal.
	/// </summary>
	public void initializeSave()
	{
		PlayerPrefs.SetInt("pistolAmmo", 100);
		PlayerPrefs.SetInt("shotgunAmmo", 20);
		PlayerPrefs.SetInt("automaticAmmo", 100);
		PlayerPrefs.SetInt("explosiveAmmo", 5);
		PlayerPrefs.SetInt("sustainedAmmo", 50);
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
}
