/*
 * Destroys its whole GameObject once more than half a second of frame time has built up.
 */
using System;
using UnityEngine;

[Serializable]
public class SelfDestruct : MonoBehaviour
{
	public float timer;

	public SelfDestruct()
	{
		timer = 0f;
	}

	public void Update()
	{
		timer += Time.deltaTime;
		if (timer > 0.5f)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
