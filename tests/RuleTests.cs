/*
 * Checks the combat, spawn, house-reward, store and save rules by driving the `Game` harness. Each
 * test builds a `Game` from a save string and plays it with `Do` commands, `Until` predicates and
 * `FireWithin`. It then asserts on the returned status text or on fields of the player and
 * zombies. `Armed` is the shared setup: it patches `Game.Armed`, starts play and taps through
 * weapons to select one.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests
{
	/// <summary>
	/// Builds an armed game from `Game.Armed` with space-separated `key=value` overrides, then taps
	/// 40,280 `swaps` times. The resume test shows that tap switching pistol to shotgun, so the
	/// swap count picks the weapon in hand.
	/// </summary>
	static Game Armed(string changes, int swaps, int seed = 1)
	{
		string save = Game.Armed;
		foreach (string change in changes.Split(' '))
		{
			// The part before '=' becomes a regex prefix followed by `\d+`, so "pistolTier=3"
			// overwrites whatever digits `pistolTier` had. A key absent from the save matches
			// nothing and is silently ignored.
			save = System.Text.RegularExpressions.Regex.Replace(save, change.Split('=')[0] + @"=\d+", change);
		}
		Game game = new Game(save, seed);
		game.Start(160);
		for (int i = 0; i < swaps; i++)
		{
			game.Do("tap 40 280");
		}
		return game;
	}

	[Fact]
	public void PistolAndAutomaticHitOnlyTheNearestZombieInFrontForTheirTierDamage()
	{
		// Pistol tier 3 and automatic tier 2 are expected to deal the same 5 damage. Seed 3 gives
		// two zombies, one of them behind the player.
		Game game = Armed("pistolTier=3 automaticTier=2", 0, 3);
		game.Until(() => game.Zombies.Length == 2);
		// A zombie with greater x than the player counts as behind. Its health must survive both
		// weapons untouched.
		ZombieScript behind = game.Zombies.Single(z => z.transform.position.x > game.player.transform.position.x);
		int behindHealth = behind.health;
		Assert.Equal(5, game.FireWithin(99));
		// Two more taps move from the pistol to the automatic.
		game.Do("tap 40 280", "tap 40 280");
		Assert.Equal(5, game.FireWithin(99));
		Assert.Equal(behindHealth, behind.health);
	}

	[Fact]
	public void ShotgunDamageFallsOffWithDistanceButNeverBelowOne()
	{
		Game game = Armed("shotgunTier=1", 1);
		game.Until(() => game.Ahead().distance < 3.4f);
		float far = game.Ahead().distance;
		// Beyond about 2.8 the falloff formula would drop below 1, so this distance exercises the
		// floor.
		Assert.True(far > 2.8f, "far enough for the floor: " + far);
		Assert.Equal(1, game.FireWithin(3.4f));
		game.Until(() => game.Ahead().distance < 2);
		float near = game.Ahead().distance;
		// Damage is 15 minus round(distance × 5). At 1.9 that is 15 − 10 = 5, and at 2.8 it is 15
		// − 14 = 1.
		Assert.Equal(15 - Mathf.RoundToInt(near * 5), game.FireWithin(2));
	}

	[Fact]
	public void ExplosiveHitsTheBandInFrontAndSparesZombiesCloserThanIt()
	{
		Game band = Armed("weaponsOwned=4 explosiveTier=1", 3);
		// Three swaps reach the explosive. At 3.4 it deals 35, and the explosion texture advances
		// within 0.1 s as the kill registers.
		Assert.Equal(35, band.FireWithin(3.4f));
		Assert.Equal(band.player.explosionTexture1, band.player.explosionRenderer.material.mainTexture);
		Assert.Contains("kills=1", band.Do("wait 0.1"));
		Assert.NotEqual(band.player.explosionTexture1, band.player.explosionRenderer.material.mainTexture);
		Game close = Armed("weaponsOwned=4 explosiveTier=1", 3);
		close.Until(() => close.Ahead().distance < 3.6f);
		close.Do("wait 0.1");
		// Once the zombie is already inside the blast band, tier 1 deals nothing. The ammo count
		// still drops, so the shot was spent.
		Assert.Equal(0, close.FireWithin(1.6f));
		Assert.Contains("ammo=9 ", close.Do("wait 0"));
		Game wide = Armed("weaponsOwned=4 explosiveTier=3", 3);
		wide.Until(() => wide.Ahead().distance < 3.6f);
		wide.Do("wait 0.1");
		// Tier 3 does reach a zombie this close, for 65 damage.
		Assert.Equal(65, wide.FireWithin(1.6f));
	}

	[Theory]
	[InlineData(1, 1.0f, 8)]
	[InlineData(2, 2.5f, 11)]
	[InlineData(3, 4.5f, 13)]
	public void SustainedWeaponsReachTheirTierRangeWithTheirOwnReaction(int tier, float range, int damage)
	{
		// With five weapons owned, four swaps land on the sustained weapon.
		Game game = Armed("weaponsOwned=5 explosiveTier=1 sustainedTier=" + tier, 4);
		Assert.Contains("weapon=sustained/" + tier, game.Do("wait 0"));
		// Tier 3's 4.5 range is skipped here, since the out-of-range probe would hit the zombie.
		if (range < 4)
		{
			Assert.Equal(0, game.FireWithin(range + 0.3f));
		}
		game.Until(() => game.Ahead().distance < range - 0.1f);
		ZombieScript zombie = game.Ahead().zombie;
		Assert.Equal(damage, game.FireWithin(range - 0.1f));
		Texture skin = zombie.transform.Find("zombiegeo").renderer.material.mainTexture;
		// A survivor must show its tier's reaction: the chainsawed animation, a stun with the burn
		// skin, or a zap with the zap skin. A killed zombie must play its tier's death animation.
		if (zombie.health > 0)
		{
			Assert.True(tier == 1 ? zombie.animation["chainsawed"].enabled : tier == 2 ? zombie.stunTimer > 1.5f && skin == zombie.burnTexture : zombie.zapTimer > 1.5f && skin == zombie.zapTexture);
		}
		else
		{
			Assert.True(tier == 1 ? zombie.animation["splatterdeath"].enabled || zombie.animation["decap"].enabled : zombie.animation["ash"].enabled && skin == (tier == 2 ? zombie.ashTexture : zombie.blueAshTexture));
		}
	}

	[Fact]
	public void ZombiesSpawnWithValuesScaledByTheLevel()
	{
		Game game = Armed("level=10", 0);
		game.Until(() => game.Zombies.Length > 0);
		ZombieScript zombie = game.Zombies[0];
		// At level 10, speed is within ±20% of 1.7, cash 28–52, health 8–12 and attack exactly 7.
		Assert.InRange(zombie.moveSpeed, 1.7f * 0.8f, 1.7f * 1.2f);
		Assert.InRange(zombie.cashValue, 28, 52);
		Assert.InRange(zombie.health, 8, 12);
		Assert.Equal(7, zombie.attackPower);
		Assert.InRange(game.player.spawnCooldown, 4f, 5f);
	}

	[Fact]
	public void HouseAmmoRewardsAddTheirTierAmountUpTo999()
	{
		// Seed 3 yields the autoAmmo2 reward. Ammo already at 999 stays capped there.
		Game minigun = new Game(Game.Armed.Replace("automaticAmmo=900", "automaticAmmo=999"), 3);
		minigun.EnterHouse();
		Assert.Equal("autoAmmo2", GameObject.FindWithTag("House").GetComponent<HouseScript>().reward);
		Assert.Contains("IconAuto2", minigun.Do("wait 1.5"));
		Assert.Equal(999, minigun.player.automaticAmmo);
		// Seed 7 yields shottyAmmo3, leaving 50 shotgun shells.
		Game shotgun = new Game(Game.Armed, 7);
		shotgun.EnterHouse();
		Assert.Equal("shottyAmmo3", GameObject.FindWithTag("House").GetComponent<HouseScript>().reward);
		shotgun.Do("wait 1.5");
		Assert.Equal(50, shotgun.player.shotgunAmmo);
	}

	[Fact]
	public void StoreChargesItsPricesHealsTheHurtAndRefusesWhatCashCannotBuy()
	{
		// With 1300 cash and 70 health, slot6 costs 750 and heals to full. Slot11 then costs 500
		// more, and slot12 is unaffordable.
		Game game = new Game(Game.Armed.Replace("cash=2000", "cash=1300").Replace("health=100", "health=70"));
		string store = game.ReachStore();
		int cash = game.player.cash;
		// `Game.Target` reads a named element's x coordinate from the status text, so the test
		// taps wherever that slot is drawn.
		store = game.Do("tap " + Game.Target(store, "slot6").x + " 183");
		Assert.Contains("cash=$" + (cash - 750) + " ", store);
		Assert.Equal(100, game.player.health);
		store = game.Do("tap " + Game.Target(store, "slot11").x + " 183");
		Assert.Contains("cash=$" + (cash - 1250) + " ammo=100 health=100 weapon=pistol/2", store);
		store = game.Do("tap " + Game.Target(store, "slot12").x + " 183");
		// A refused purchase leaves the status unchanged, plays the error sound and pops the icon.
		Assert.Contains("cash=$" + (cash - 1250) + " ammo=100 health=100 weapon=pistol/2", store);
		Assert.True(game.player.errorSound.isPlaying);
		Assert.True(game.player.storeAnim1.localScale.x > 1.1f, "the icon pops");
	}

	[Fact]
	public void TheSaveMadeAtTheStoreResumesInTheNextProgramStart()
	{
		Game game = new Game(Game.Armed);
		game.ReachStore();
		Playercontrol saved = game.player;
		// These fields are read by reflection before and after the restart and must match value
		// for value.
		string[] kept = { "level", "cash", "health", "maxHealth", "zombiesKilled", "weaponsOwned", "pistolTier", "shotgunTier", "automaticTier", "explosiveTier", "sustainedTier", "pistolAmmo", "shotgunAmmo", "automaticAmmo", "explosiveAmmo", "sustainedAmmo" };
		object[] values = kept.Select(k => typeof(Playercontrol).GetField(k).GetValue(saved)).ToArray();
		Game next = game.Restart();
		Assert.Contains("level=2 cash=$" + saved.cash + " ammo=100 ", next.Start(160));
		Assert.Equal(values, kept.Select(k => typeof(Playercontrol).GetField(k).GetValue(next.player)).ToArray());
	}
}
