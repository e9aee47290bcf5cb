/*
 * Destroys its whole GameObject once the frame time it has counted passes four seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class TimedSelfDestruct : MonoBehaviour
{
	public float timer;

	public TimedSelfDestruct()
	{
		timer = 0f;
	}

	public void Update()
	{
		timer += Time.deltaTime;
		if (timer > 4)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
