// Starts the example's scene with its own saved-prefs file and drives it with commands.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Game
{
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
}
