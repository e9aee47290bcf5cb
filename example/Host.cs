// The host's part of the engine: runs the frames at 1/30 s, takes the user's touches and keys
// from command lines and reports what the screen shows in one status line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class Host
{
	/// <summary>
	/// The scene that Build returns, kept so that Status can read the title, the player, both
	/// cameras and the UI.
	/// </summary>
	public readonly Scene scene;

	/// <summary>
	/// Reset runs first because it clears the engine's object list and static state before Build
	/// creates anything. LoadScene runs last, so every Awake sees fields that Build has already
	/// joined.
	/// </summary>
	public Host(int seed)
	{
		Engine.Reset(seed);
		scene = Scene.Build();
		Engine.LoadScene();
	}

	/// <summary>
	/// Runs one command - "wait S", "tap X Y", "hold S X Y [X Y ...]" or "key K" - and returns the
	/// status line, or an error line for a command it cannot read.
	/// </summary>
	public string Run(string line)
	{
		// The empty entries are dropped, so runs of spaces between words are harmless.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Each word after the first is read as an invariant-culture float, and a word that is not
		// a number becomes NaN. For example, "tap 10 x" gives [10, NaN], so numeric is false and
		// the line falls through to the error.
		float[] numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : float.NaN).ToArray();
		bool numeric = numbers.All(n => !float.IsNaN(n));
		if (words.Length == 2 && words[0] == "wait" && numeric)
		{
			Frames(Count(numbers[0]));
		}
		else if (words.Length == 3 && words[0] == "tap" && numeric)
		{
			// The touch is held for one frame, then one frame with no fingers ends it before the
			// status is read.
			Frames(1, new Vector2(numbers[0], numbers[1]));
			Frames(1);
		}
		else if (words.Length >= 4 && words.Length % 2 == 0 && words[0] == "hold" && numeric)
		{
			// numbers[0] is the duration and the rest come in pairs. For example, "hold 0.5 100
			// 200 300 40" has six words, so it gives fingers (100,200) and (300,40) held for 15
			// frames. The even word count guarantees that no pair is left half-filled.
			Vector2[] fingers = Enumerable.Range(0, numbers.Length / 2).Select(i => new Vector2(numbers[1 + 2 * i], numbers[2 + 2 * i])).ToArray();
			Frames(Count(numbers[0]), fingers);
			Frames(1);
		}
		else if (words.Length == 2 && words[0] == "key")
		{
			// The key is sent for a single frame with no touches and no following release frame;
			// its word is not checked as a number.
			Engine.Frame(new Vector2[0], new[] { words[1] });
		}
		else
		{
			return "error: cannot read \"" + line + "\" (wait S | tap X Y | hold S X Y [X Y ...] | key K)";
		}
		return Status();
	}

	/// <summary>
	/// Seconds are rounded to whole frames. For example, 0.5 / (1/30) = 15 frames and 1.02 s gives
	/// 30.6, which rounds to 31. A negative duration clamps to 0.
	/// </summary>
	static int Count(float seconds) => Math.Max(0, (int)Math.Round(seconds / Engine.FrameTime));

	/// <summary>
	/// Every frame gets the same fingers and no keys, and a count of 0 runs no frame.
	/// </summary>
	public void Frames(int count, params Vector2[] fingers)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame(fingers, new string[0]);
		}
	}

	public string Status()
	{
		List<string> parts = new List<string> { string.Format(CultureInfo.InvariantCulture, "t={0:0.00}", Engine.Now) };
		TitleScreenManager title = scene.title;
		Playercontrol player = scene.player;
		// The menu fields appear only while the menu camera is active. Records are read back from
		// the digit clones under MenuScreen.
		if (scene.menuCamera.active)
		{
			parts.Add(string.Format(CultureInfo.InvariantCulture, "title={0:0.0} clips={1} menu={2} records={3}",
				title.timer, Clips(title.titleAnimation), Clips(title.menuAnimation), Digits(player.menuScreen)));
		}
		// The HUD values are read from where the digit graphics sit, not from the player's fields.
		// The icon is the first weapon, in Scene.Weapons order, whose tier-1 graphic sits on the
		// weapon marker, or "-" if none does.
		if (player.gameActive)
		{
			parts.Add(string.Format(CultureInfo.InvariantCulture,
				"level={0} cash=${1} ammo={2} health={3} weapon={4}/{5} icon={6} owned={7} kills={8} zombies={9} x={10:0.00} indoors={11} exit={12} demo={13}",
				player.level, Hud("cash", "cashmarker", 4), Hud("ammo", "ammomarker", 3), player.health, player.weapon, Tier(player),
				Scene.Weapons.FirstOrDefault(w => Near(scene.ui.Find(w + "1"), scene.ui.Find("UImarkers/weaponmarker"))) ?? "-",
				player.weaponsOwned, player.zombiesKilled, GameObject.FindGameObjectsWithTag("Zombie").Length,
				player.transform.position.x, player.indoors ? "yes" : "no", player.exitSequence, player.demoMode ? "yes" : "no"));
			if (player.levelTextRenderer.enabled)
			{
				parts.Add("announce=" + Digits(player.levelTextObject.transform));
			}
			if (player.levelClearTextRenderer.enabled)
			{
				parts.Add("levelclear");
			}
		}
		// Active clones are listed without zombies, houses and digits, then the fader for the
		// current camera and ScreenFade are added when Find returns them. Distinct folds repeated
		// clone names into one.
		IEnumerable<string> shown = Engine.Found().Select(o => o.name)
			.Where(n => n.EndsWith("(Clone)") && !n.StartsWith("Zombie") && !n.StartsWith("House") && !n.StartsWith("Digit"))
			.Select(n => n.Replace("(Clone)", ""))
			.Concat(new[] { scene.menuCamera.active ? "MenuFader" : "Wiper", "ScreenFade" }.Where(n => GameObject.Find(n) != null));
		parts.Add("shown=[" + string.Join(",", shown.Distinct()) + "]");
		// Targets are projected through the camera whose screen is shown.
		Camera camera = (scene.menuCamera.active ? scene.menuCamera : scene.gameCamera).camera;
		// Each active object with a box collider is projected at its collider centre and kept only
		// if it falls inside 480×320. For example, the NewGame button at world (0,49.7,10) seen by
		// the menu camera gives "NewGame@240,208".
		IEnumerable<string> targets = Engine.Found().Where(o => o.GetComponent<BoxCollider>() != null).Select(o => (o.name, camera.WorldToScreenPoint(o.transform.position + o.GetComponent<BoxCollider>().center)))
			.Where(t => t.Item2.x >= 0 && t.Item2.x <= 480 && t.Item2.y >= 0 && t.Item2.y <= 320)
			.Select(t => string.Format(CultureInfo.InvariantCulture, "{0}@{1:0},{2:0}", t.Item1.Replace("(Clone)", ""), t.Item2.x, t.Item2.y));
		parts.Add("targets: " + string.Join(" ", targets));
		return string.Join(" ", parts);
	}

	/// <summary>
	/// The Animation indexer makes a blank state for an unknown clip, so a clip never played reads
	/// as disabled instead of failing.
	/// </summary>
	static string Clips(Animation animation) =>
		"[" + string.Join(",", new[] { "init", "start", "prompt", "tap", "reveal", "reveal2" }.Where(c => animation[c].enabled)) + "]";

	/// <summary>
	/// Reads the public field named after the weapon plus "Tier", e.g. "shotgunTier", by
	/// reflection.
	/// </summary>
	static int Tier(Playercontrol player) => (int)typeof(Playercontrol).GetField(player.weapon + "Tier").GetValue(player);

	/// <summary>
	/// Two transforms count as in the same place when their squared distance is under 1e-6, that
	/// is, within 0.001 units.
	/// </summary>
	static bool Near(Transform a, Transform b)
	{
		Vector3 d = a.position - b.position;
		return d.x * d.x + d.y * d.y + d.z * d.z < 1e-6f;
	}

	/// <summary>The number that the digit objects on the markers draw, read as the screen shows it.</summary>
	string Hud(string digits, string marker, int places)
	{
		string drawn = "";
		for (int place = 1; place <= places; place++)
		{
			// Digit objects for a place are named digits + value + place, e.g. "cash7" + "2", and
			// one counts as drawn when it sits on that place's marker.
			Transform spot = scene.ui.Find("UImarkers/" + marker + place);
			string digit = Enumerable.Range(0, 10).Select(d => d.ToString()).FirstOrDefault(d => Near(scene.ui.Find(digits + d + place), spot));
			if (digit != null)
			{
				// Cash puts each later place in front and ammo puts it behind. For example, places
				// 1 and 2 showing 5 and 2 read "25" for cash and "52" for ammo. A place with no
				// digit on its marker is skipped.
				drawn = digits == "cash" ? digit + drawn : drawn + digit;
			}
		}
		// With no digit on any marker, the HUD value reads "-".
		return drawn == "" ? "-" : drawn;
	}

	/// <summary>The digit clones under a holder, row by row, left to right as the screen shows them.</summary>
	static string Digits(Transform holder) => string.Join(" ",
		holder.Cast<Transform>().Where(c => c.gameObject.name.StartsWith("Digit"))
			.GroupBy(c => Math.Round(c.localPosition.y, 2)).OrderByDescending(g => g.Key)
			.Select(row => string.Concat(row.OrderByDescending(c => c.localPosition.x).Select(c => c.gameObject.name[5]))));
}
