/*
 * Per-house loot data: a cash value (default 47), a reward kind (default "cash"), an alternate
 * texture and a looted flag.
 */
using System;
using UnityEngine;

[Serializable]
public class HouseScript : MonoBehaviour {
	public int cashValue;
	public string reward;
	public Texture2D altTexture;
	public bool looted;
	public HouseScript() {
		cashValue = 47;
		reward = "cash";
		looted = false;
	}
	public void Main() {
	}
} 
