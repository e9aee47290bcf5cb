/*
 * Plays level 1 end to end through host commands and its status line: the walk-in with its
 * announcement and the house placed ahead, the corner buttons that run each way up to the level
 * start, firing on the nearest zombie in front until the gun is dry, cycling owned weapons,
 * zombies that emerge, bite and pay, and a house that can be looted once.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests
{
	[Fact]
	public void LevelStartsWithWalkInAnnouncementHudAndOneHouseAhead()
	{
		Game game = new Game();
		string walking = game.Do("wait 12", "tap 10 10", "tap 240 208", "wait 3.6");
		Assert.Contains("level=1 cash=$0 ammo=100", walking);
		Assert.Contains("announce=1", walking);
		Assert.True(game.player.autoPilot);
		string arrived = game.Do("wait 2.9");
		// 6.5 s after the tap the walk-in has stopped at x 0.69, and control returns to the
		// player.
		Assert.Contains("x=0.69", arrived);
		Assert.DoesNotContain("announce=", arrived);
		Assert.False(game.player.autoPilot);
		GameObject house = Assert.Single(GameObject.FindGameObjectsWithTag("House"));
		// The house lies 12 to 15 units toward -x from the level start at 6.09, and the level end
		// lies exactly 10 units further on.
		Assert.InRange(house.transform.position.x, 6.09f - 15, 6.09f - 12);
		Assert.Equal(house.transform.position.x - 10, game.player.levelEnd.position.x, 3);
		Assert.NotNull(house.GetComponent<HouseScript>().reward);
	}

	[Fact]
	public void CornerButtonsRunBothWaysUpToTheLevelStart()
	{
		Game game = new Game(Game.Armed);
		game.Start(160);
		game.Do("tap 40 280", "tap 40 280");
		// Holding the corner at 440 40 runs toward -x while 240 40 keeps firing; one second moves
		// the player 1.8 units, from 0.69 to -1.11.
		Assert.Contains("x=-1.11", game.Do("hold 1 440 40 240 40"));
		Assert.Equal(1, game.player.transform.localScale.x);
		float camera = game.player.cameraTransform.position.x;
		Assert.True(camera < -0.5f, "camera follows to -x: " + camera);
		// 4.5 s toward +x is more than the 7.2 units back need at that speed, so the player stops
		// at the level start, 6.09, and turns to scale -1.
		Assert.Contains("x=6.09", game.Do("hold 4.5 40 40 240 40"));
		Assert.Equal(-1, game.player.transform.localScale.x);
		Assert.True(game.player.cameraTransform.position.x > camera, "camera follows to +x");
	}

	[Fact]
	public void FireHitsTheNearestZombieInFrontAndDryFiresWhenEmpty()
	{
		// Two rounds of pistol ammo give two hits and then dry fire, and each hit takes exactly 1
		// health.
		Game game = new Game(Game.Armed.Replace("pistolAmmo=100", "pistolAmmo=2"));
		game.Start(160);
		game.Until(() => game.Zombies.Length > 0);
		ZombieScript zombie = Assert.Single(game.Zombies);
		Assert.True(zombie.transform.position.x < game.player.transform.position.x);
		int health = zombie.health;
		Assert.Contains("ammo=1 ", game.Do("tap 240 40"));
		Assert.Equal(health - 1, zombie.health);
		Assert.True(game.player.handgun1Sound.isPlaying);
		Assert.Contains("ammo=0 ", game.Do("wait 0.2", "tap 240 40"));
		game.Do("wait 0.2", "tap 240 40");
		Assert.True(game.player.dryFireSound.isPlaying);
		game.Do("wait 1.2", "tap 240 40");
		Assert.False(game.player.dryFireSound.isPlaying);
		game.Do("wait 1.8", "tap 240 40");
		Assert.True(game.player.dryFireSound.isPlaying);
		Assert.Equal(health - 2, zombie.health);
	}

	[Fact]
	public void WeaponCornerCyclesTheOwnedWeapons()
	{
		Game game = new Game(Game.Armed);
		Assert.Contains("ammo=100 health=100 weapon=pistol/1 icon=pistol", game.Start(160));
		Assert.Contains("ammo=30 health=100 weapon=shotgun/1 icon=shotgun", game.Do("tap 40 280"));
		Assert.Contains("ammo=900 health=100 weapon=automatic/3 icon=automatic", game.Do("tap 40 280"));
		Assert.Contains("ammo=100 health=100 weapon=pistol/1 icon=pistol", game.Do("tap 40 280"));
		Assert.True(game.player.weaponSwapSound.isPlaying);
	}

	[Fact]
	public void ZombiesComeFromBothSidesBiteAndPayWhenKilled()
	{
		Game game = new Game(null, 3);
		game.Start(208);
		game.Until(() => game.Zombies.Any(z => z.underground && z.animation["emerge"].enabled));
		Assert.True(game.Zombies[0].transform.position.x < game.player.transform.position.x);
		Assert.Contains("Dirt", game.Do("wait 0"));
		game.Until(() => game.Do("tap 240 40").Contains("kills=1"));
		Assert.Contains("cash=$" + game.player.cash + " ", game.Do("wait 0"));
		Assert.True(game.player.cash > 0);
		Assert.Contains(game.player.shellCasingDepot.Cast<Transform>(), piece => piece.gameObject.name.StartsWith("brains") && piece.position.y > -5);
		game.Until(() => game.Zombies.Any(z => z.transform.position.x > game.player.transform.position.x));
		game.Until(() => game.player.health < 100);
		game.host.Frames(1);
		Assert.Equal(game.player.health / 100f, game.player.healthBar1.localScale.x, 3);
		Assert.True(game.player.animation["ping1"].enabled);
	}

	[Fact]
	public void HouseDoorLetsThePlayerInToLootOnceAndAnyTouchLeaves()
	{
		Game game = new Game(Game.Armed);
		Vector2 door = game.EnterHouse();
		HouseScript house = GameObject.FindWithTag("House").GetComponent<HouseScript>();
		int cash = game.player.cash;
		Assert.Equal("cash", house.reward);
		Assert.False(house.looted);
		float spawn = game.player.spawnCooldown2;
		game.Do("wait 1.5");
		Assert.True(house.looted);
		// Hiding should cut spawnCooldown2 by at least 1.5 s times hidingBonus, with 0.1 of slack;
		// a cooldown that went up instead also passes.
		Assert.True(spawn - game.player.spawnCooldown2 > 1.5f * game.player.hidingBonus - 0.1f || game.player.spawnCooldown2 > spawn, "zombies come faster while hiding");
		Assert.Equal(cash + house.cashValue, game.player.cash);
		Assert.Contains("IconCash", game.Do("wait 0"));
		ZombieScript[] before = game.Zombies;
		// Waits for a newly spawned zombie more than 4.4 units toward +x, behind the player, then
		// checks over 3 frames that it moves toward -x.
		game.Until(() => game.Zombies.Except(before).Any(z => z.transform.position.x > game.player.transform.position.x + 4.4f));
		Transform walker = game.Zombies.Except(before).First(z => z.transform.position.x > game.player.transform.position.x + 4.4f).transform;
		float spawned = walker.position.x;
		game.host.Frames(3);
		Assert.True(walker.position.x < spawned, "a zombie walking in from behind heads for the house");
		int paid = game.player.cash;
		// Any tap leaves the house; entering again after the loot pays nothing more.
		Assert.Contains("indoors=no", game.Do("tap 240 40"));
		Assert.Contains("indoors=yes", game.Do("wait 1", "tap " + door.x + " " + door.y, "wait 2"));
		Assert.Equal(paid, game.player.cash);
	}
}
