/*
 * On Awake, sets landscape orientation, stops the screen from dimming, then removes this
 * component.
 */
using System;
using UnityEngine;

[Serializable]
public class ScreenOrientationInitialization : MonoBehaviour
{
	public ScreenOrientationInitialization()
	{
	}

	public void Awake()
	{
		iPhoneSettings.verticalOrientation = false;
		iPhoneSettings.screenCanDarken = false;
		UnityEngine.Object.Destroy(this);
	}
}
