/*
 * Plays three level outcomes end to end: clearing the first level on the armed save until the
 * store rises with the next level saved; buying in that store and running on into level 2; and
 * dying on a save that holds only records, which keeps the records, drops the level, shows the
 * death screen and leaves records that a restart still reads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void LevelEndClearsTheLevelSavesAndRaisesTheStore()
	{
		Game game = new Game(Game.Armed);
		string clear = game.ClearLevel();
		Assert.Contains("levelclear", clear);
		Assert.True(game.player.autoPilot);
		game.Until(() => game.player.wiper.gameObject.active);
		// The wiper's x is read in its first active frame and again one frame later, so the assert
		// catches a sweep toward smaller x.
		float wiperX = game.player.wiper.localPosition.x;
		game.host.Frames(1);
		Assert.True(game.player.wiper.localPosition.x < wiperX, "the wiper sweeps");
		game.Until(() => game.player.exitSequence == 2);
		string store = game.Do("wait 1");
		Assert.Contains("level=2 ", store);
		Assert.DoesNotContain("levelclear", store);
		Assert.Contains("zombies=0", store);
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
		Assert.Equal(game.player.cash, PlayerPrefs.GetInt("cash"));
		// Target fails the test when a name is missing from the status line, so calling it is the
		// whole check.
		foreach (string icon in new[] { "slot11", "slot22", "slot41", "slot6" })
		{
			Game.Target(store, icon);
		}
		Assert.DoesNotContain("slot3", store);
		Assert.DoesNotContain("slot51", store);
		game.Until(() => !game.player.wiper.gameObject.active);
		Assert.Equal(10.8f, game.player.wiper.localPosition.x);
	}

	[Fact]
	public void StoreSellsTiersAndWeaponsRefusesWhatItCannotAndRunningOnStartsTheNextLevel()
	{
		Game game = new Game(Game.Armed);
		string store = game.ReachStore();
		int cash = game.player.cash;
		// Target gives the icon's x, and every purchase taps at the fixed height 183; the cash
		// shows the shotgun tier costing 1000 and the explosive weapon 500 more.
		store = game.Do("tap " + Game.Target(store, "slot22").x + " 183");
		Assert.Contains("cash=$" + (cash - 1000) + " ammo=30 health=100 weapon=shotgun/2 icon=shotgun owned=3", store);
		Game.Target(store, "slot23");
		store = game.Do("tap " + Game.Target(store, "slot41").x + " 183");
		Assert.Contains("cash=$" + (cash - 1500) + " ammo=10 health=100 weapon=explosive/1 icon=explosive owned=4", store);
		// This buy is refused: the error sound plays, the icon pops and the cash stays where the
		// last buy left it.
		game.Do("tap " + Game.Target(store, "slot6").x + " 183");
		Assert.True(game.player.errorSound.isPlaying);
		Assert.True(game.player.storeAnim6.localScale.x > 1.1f, "the icon pops");
		Assert.Equal(cash - 1500, game.player.cash);
		Assert.Contains("exit=3", game.Do("hold 5.5 440 40"));
		game.Until(() => game.player.exitSequence == 0);
		string next = game.Do("wait 0");
		Assert.Contains("announce=2", next);
		Assert.Contains("ScreenFade", next);
		GameObject house = Assert.Single(GameObject.FindGameObjectsWithTag("House"));
		Assert.True(house.transform.position.x < game.player.transform.position.x - 10);
		Assert.Equal(2, PlayerPrefs.GetInt("shotgunTier"));
		Assert.Equal(4, PlayerPrefs.GetInt("weaponsOwned"));
	}

	[Fact]
	public void DeathKeepsTheRecordsDropsTheSaveAndShowsTheDeathScreen()
	{
		Game game = new Game("recordKills=0 recordLevel=0");
		game.Start(208);
		game.Until(() => game.player.health <= 0, 30);
		Assert.True(game.player.animation["death"].enabled);
		Assert.True(game.player.playerDeathSound.isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("level"));
		Assert.Equal(1, PlayerPrefs.GetInt("recordLevel"));
		Assert.DoesNotContain("DeathScreen", game.Do("wait 1.9"));
		Assert.Contains("DeathScreen", game.Do("wait 0.2"));
		Assert.True(game.player.animation["death"].enabled);
		Game next = game.Restart();
		Assert.Contains("menu=[reveal2] records=0 1", next.Do("wait 12", "tap 10 10"));
	}
}
