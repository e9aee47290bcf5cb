/*
 * Moves along its own x axis at 26 units per second while local x is above -10.8, else sets x to
 * 10.8 and deactivates.
 */
using System;
using UnityEngine;

[Serializable]
public class Wiper : MonoBehaviour
{
	public Wiper()
	{
	}

	public void Update()
	{
		if (transform.localPosition.x > 10.8f * -1)
		{
			transform.Translate(26f * Time.deltaTime, 0, 0);
		}
		else
		{
			Vector3 position;
			position = transform.localPosition;
			position.x = 10.8f;
			transform.localPosition = position;
			gameObject.active = false;
		}
	}
}
