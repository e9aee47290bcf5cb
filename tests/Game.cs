// Starts the example's scene with its own saved-prefs file and drives it with commands.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Game
{
	/// <summary>A save as the device would hold it: level 1, $2000, pistol, shotgun and the minigun.</summary>
	public const string Armed = "level=1 cash=2000 health=100 maxHealth=100 zombiesKilled=0 weaponsOwned=3 pistolTier=1 shotgunTier=1 automaticTier=3 explosiveTier=0 sustainedTier=0 pistolAmmo=100 shotgunAmmo=30 automaticAmmo=900 explosiveAmmo=10 sustainedAmmo=100";

	public readonly Host host;

	public Game(string save = null, int seed = 1)
	{
		PlayerPrefs.filePath = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		if (save != null)
		{
			File.WriteAllText(PlayerPrefs.filePath, save.Replace(' ', '\n'));
		}
		host = new Host(seed);
	}

	public Playercontrol player => host.scene.player;

	public TitleScreenManager title => host.scene.title;

	public string Do(params string[] commands)
	{
		string status = null;
		foreach (string command in commands)
		{
			status = host.Run(command);
		}
		return status;
	}

	/// <summary>Opens the menu, picks the button at that height and waits out the walk-in.</summary>
	public string Start(int buttonY) => Do("wait 12", "tap 10 10", "tap 240 " + buttonY, "wait 6.5");

	public ZombieScript[] Zombies => GameObject.FindGameObjectsWithTag("Zombie").Select(z => z.GetComponent<ZombieScript>()).ToArray();

	/// <summary>The screen point of a tap target named in the status line.</summary>
	public static Vector2 Target(string status, string name)
	{
		System.Text.RegularExpressions.Match point = System.Text.RegularExpressions.Regex.Match(status, name + @"\d?@(-?\d+),(-?\d+)");
		Assert.True(point.Success, name + " is not on screen: " + status);
		return new Vector2(int.Parse(point.Groups[1].Value), int.Parse(point.Groups[2].Value));
	}

	/// <summary>Runs right (toward -x) with the fire button held until the condition holds.</summary>
	public string RunFiringUntil(Func<string, bool> condition)
	{
		string status = Do("wait 0");
		for (int step = 0; !condition(status); step++)
		{
			Assert.True(step < 200, "never got there: " + status);
			status = Do("hold 0.1 440 40 240 40");
		}
		return status;
	}

	/// <summary>With the armed save's minigun, fights through to the end of the level.</summary>
	public string ClearLevel()
	{
		Start(160);
		Do("tap 40 280", "tap 40 280");
		return RunFiringUntil(s => s.Contains("exit=1"));
	}

	/// <summary>Clears the level and waits in front of the raised store: the status there.</summary>
	public string ReachStore()
	{
		ClearLevel();
		Until(() => player.exitSequence == 2);
		return Do("wait 1");
	}

	/// <summary>With the armed save's minigun, fights to the house and taps its door: the door's point.</summary>
	public Vector2 EnterHouse()
	{
		Start(160);
		Do("tap 40 280", "tap 40 280");
		Vector2 door = Target(RunFiringUntil(s => s.Contains("House") && Target(s, "House").x < 250), "House");
		Assert.Contains("indoors=yes", Do("tap " + door.x + " " + door.y));
		return door;
	}

	/// <summary>The next start of the program, on the save this one left.</summary>
	public Game Restart() => new Game(File.ReadAllText(PlayerPrefs.filePath).Replace('\n', ' ').Trim());

	/// <summary>The zombie nearest in front of the player (toward -x) and its distance.</summary>
	public (ZombieScript zombie, float distance) Ahead()
	{
		float x = player.transform.position.x;
		ZombieScript nearest = Zombies.Where(z => z.transform.position.x < x).OrderByDescending(z => z.transform.position.x).FirstOrDefault();
		return (nearest, nearest == null ? float.MaxValue : x - nearest.transform.position.x);
	}

	/// <summary>Waits for a zombie in front within the distance, then taps fire once: the damage it took.</summary>
	public int FireWithin(float distance)
	{
		Until(() => Ahead().distance < distance);
		ZombieScript zombie = Ahead().zombie;
		int health = zombie.health;
		Do("tap 240 40");
		return health - zombie.health;
	}

	/// <summary>Lets frames pass until the condition holds, or fails after the given seconds.</summary>
	public void Until(Func<bool> condition, float seconds = 20)
	{
		for (int frame = 0; !condition(); frame++)
		{
			Assert.True(frame < seconds * 30, "waited in vain");
			host.Frames(1);
		}
	}
}
