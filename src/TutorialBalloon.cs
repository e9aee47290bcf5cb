/*
 * Eases scale toward 1,1,1 each frame by a fraction of 8 times frame time.
 */
using System;
using UnityEngine;

[Serializable]
public class TutorialBalloon : MonoBehaviour
{
	public TutorialBalloon()
	{
	}

	public void Update()
	{
		if (transform.localScale.x != 1)
		{
			transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(1, 1, 1), 8 * Time.deltaTime);
		}
	}
}
