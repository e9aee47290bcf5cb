/*
 * Checks the title screen and its paths into play through timed `wait`, `tap` and `key` commands
 * on the `Game` harness. Covered are the intro timing, menu reveal, new game, resume and the
 * self-playing tutorial. Assertions read the status text, audio sources and the PlayerPrefs keys
 * that hold the save.
 */
using UnityEngine;
using Xunit;

public class TitleTests
{
	[Fact]
	public void TitleIntroPlaysThenLoopsThePrompt()
	{
		Game game = new Game("recordKills=12 recordLevel=3");
		// Records stay blank during the first 3 s. They appear with the splat sound at about 4.1
		// s.
		Assert.Contains("clips=[start] menu=[] records= ", game.Do("wait 3"));
		Assert.True(game.title.introTheme.isPlaying);
		string splat = game.Do("wait 1.1");
		Assert.Contains("title=10.1 clips=[start] menu=[] records=12 3 ", splat);
		Assert.True(game.title.splatSound.isPlaying);
		// The title clock stops at 15.0, and the prompt clip stays appended however long the wait.
		Assert.Contains("title=15.0 clips=[start,prompt]", game.Do("wait 8"));
		Assert.Contains("title=15.0 clips=[start,prompt]", game.Do("wait 5"));
	}

	[Fact]
	public void TapOnThePromptRevealsTheMenuForTheSave()
	{
		Game fresh = new Game();
		Assert.Contains("title=15.0", fresh.Do("wait 12"));
		string menu = fresh.Do("tap 10 10");
		Assert.Contains("title=20.0", menu);
		// A fresh save reveals the menu with the reveal2 clip, a saved level with the reveal clip.
		Assert.Contains("tap] menu=[reveal2]", menu);
		Game saved = new Game("level=3");
		Assert.Contains("menu=[reveal]", saved.Do("wait 12", "tap 10 10"));
		Assert.Contains("title=20.0", saved.Do("tap 470 20", "wait 3"));
	}

	[Fact]
	public void NewGameWritesAFreshSaveThenStartsLevelOneAfterLoading()
	{
		Game game = new Game(Game.Armed.Replace("level=1", "level=7"));
		game.Do("wait 12", "tap 10 10");
		// Tapping 240,208 writes a fresh save before the fader shows: level 1, no cash, one
		// weapon.
		Assert.Contains("shown=[MenuFader]", game.Do("tap 240 208"));
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		Assert.Equal(0, PlayerPrefs.GetInt("cash"));
		Assert.Equal(1, PlayerPrefs.GetInt("weaponsOwned"));
		// No level status appears through about 3.1 s of loading. It arrives by 3.4 s.
		string loading = game.Do("wait 1.3");
		Assert.Contains("LoadingText", loading);
		Assert.DoesNotContain("level=", loading);
		Assert.DoesNotContain("level=", game.Do("wait 1.8"));
		Assert.Contains("level=1 cash=$0 ammo=100 health=100 weapon=pistol/1 icon=pistol owned=1", game.Do("wait 0.3"));
	}

	[Fact]
	public void ResumeStartsFromTheSavedGame()
	{
		Game game = new Game("level=4 cash=321 health=60 maxHealth=100 zombiesKilled=9 weaponsOwned=2 pistolTier=2 shotgunTier=3 automaticTier=0 explosiveTier=0 sustainedTier=0 pistolAmmo=57 shotgunAmmo=8 automaticAmmo=0 explosiveAmmo=0 sustainedAmmo=0");
		// Every saved value is restored, and the first weapon tap moves to the shotgun at its own
		// tier and ammo.
		Assert.Contains("level=4 cash=$321 ammo=57 health=60 weapon=pistol/2 icon=pistol owned=2 kills=9", game.Start(160));
		Assert.Contains("ammo=8 health=60 weapon=shotgun/3 icon=shotgun", game.Do("tap 40 280"));
	}

	[Fact]
	public void TutorialPlaysItselfAndReturnsToTheMenu()
	{
		Game game = new Game();
		// Starting without a save runs the tutorial demo, which owns two weapons.
		string demo = game.Start(112);
		Assert.Contains("ammo=100 health=100 weapon=pistol/1 icon=pistol owned=2", demo);
		Assert.Contains("demo=yes", demo);
		// The demo kills a zombie, earns $53 and switches to the shotgun, then returns to the
		// title without the demo flag.
		Assert.Contains("kills=1 zombies=0", game.Do("wait 20"));
		Assert.Contains("cash=$53", game.Do("wait 10"));
		Assert.Contains("ammo=18 health=100 weapon=shotgun/1", game.Do("wait 12"));
		string menu = game.Do("wait 8");
		Assert.Contains("title=", menu);
		Assert.DoesNotContain("demo=", menu);
		Assert.Contains("NewGame@240,208", menu);
		game.Do("wait 12", "tap 10 10", "tap 240 208", "wait 1.3");
		Assert.Contains("level=1 cash=$0 ammo=100", game.Do("wait 0.1"));
	}

	[Fact]
	public void KeysOnTheTitleDeleteOrWriteTheSave()
	{
		Game game = new Game(Game.Armed + " recordKills=5");
		// Key a wipes the save including records. Key s writes a starting save with the shotgun
		// owned at tier 1 and 100 pistol ammo.
		game.Do("key a");
		Assert.Equal(0, PlayerPrefs.GetInt("level"));
		Assert.Equal(0, PlayerPrefs.GetInt("recordKills"));
		game.Do("key s");
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		Assert.Equal(2, PlayerPrefs.GetInt("weaponsOwned"));
		Assert.Equal(1, PlayerPrefs.GetInt("shotgunTier"));
		Assert.Equal(100, PlayerPrefs.GetInt("pistolAmmo"));
	}
}
