/*
 * Fades the attached renderer's material alpha each frame. With fadeType "in", once the timer
 * passes one second, alpha drops by one per second and the object deactivates at zero. With "out",
 * alpha rises by 0.8 per second and is clamped at one.
 */
using System;
using UnityEngine;

[Serializable]
public class Fadein : MonoBehaviour {
	public float timer;
	public string fadeType;
	public Fadein() {
		timer = 0.0F;
		fadeType = "in";
	}
	public void Update() {
		timer += UnityEngine.Time.deltaTime;
		if ((double) timer > (double) 1 && fadeType == "in")
			{
				float newAlpha = this.renderer.material.color.a - 1F * UnityEngine.Time.deltaTime;
				Color oldColor;
				oldColor = this.renderer.material.color;
				oldColor.a = newAlpha;
				this.renderer.material.color = oldColor;
				if ((double) this.renderer.material.color.a <= (double) 0)
				{
				// The timer is reset so that a reactivated object waits another full second before
				// fading again.
				timer = 0.0F;
				this.gameObject.active = false;
				}
			}
		else
	if (fadeType == "out")
		{
			float newAlpha = this.renderer.material.color.a + 0.8F * UnityEngine.Time.deltaTime;
			Color oldColor;
			oldColor = this.renderer.material.color;
			oldColor.a = newAlpha;
			this.renderer.material.color = oldColor;
			if ((double) this.renderer.material.color.a >= (double) 1)
				{
				// Overshoot past one is clamped back to exactly one.
				int fullAlpha = 1;
				Color fullColor;
				fullColor = this.renderer.material.color;
				fullColor.a = fullAlpha;
				this.renderer.material.color = fullColor;
				}
		}
	}
	public void Main() {
	}
} 
