/*
 * Runs the player side of a side-scrolling zombie game. Each frame, Update turns screen touches
 * into button states, moves and faces the player, and fires the current weapon. It then animates
 * flying debris, loot icons, the health bar, the sidewalk tiles, zombie spawning and the
 * explosion. A level is a row of houses that generateLevel places between levelStart and levelEnd;
 * entering a house loots it once, and passing levelEnd steps exitSequence through a store phase
 * (generateStore, buyStuff) into the next level, driven by autoPilotScript. Weapons, tiers, ammo,
 * cash and health are shared fields that fireBullet, lootHouse, buyStuff and weaponSwap change and
 * that cashDisplay and ammoDisplay redraw from pooled digit objects. Flying debris is kept in five
 * parallel arrays that must stay aligned index by index.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public partial class GameController : MonoBehaviour
{
	private ZombieScript zombieBrainScript;

	/// <summary>
	/// Current level number. It scales zombie speed, cash value and attack, house cash and ammo
	/// tiers. autoPilotScript raises it by one when the player leaves the store for the next level.
	/// </summary>
	public int level;

	/// <summary>
	/// Only saved and loaded in this class; nothing here changes it.
	/// </summary>
	public int zombiesKilled;

	/// <summary>
	/// Factor applied only to spawnZombies2's delay. At 0.65 the positive-x spawner waits about two
	/// thirds as long as the negative-x one.
	/// </summary>
	public float rightLeftBias;

	/// <summary>
	/// While indoors, both spawn countdowns run this many times faster. At 3, each real second
	/// spent inside removes three seconds of countdown.
	/// </summary>
	public float hidingBonus;

	/// <summary>
	/// Chance in 0..1 that a new zombie emerges from the ground 1.2 to 3.5 units from the player
	/// instead of appearing 4.5 units away.
	/// </summary>
	public float undergroundZombies;

	/// <summary>
	/// Base spawn delay in seconds, from which spawnRateIncreasePerLevel is subtracted each level.
	/// It is also the upper clamp of the final randomised delay.
	/// </summary>
	public float maxSpawnDelay;

	/// <summary>
	/// Floor for every spawn delay. With the defaults, maxSpawnDelay minus level times 0.5 reaches
	/// it at level 19 and stays there.
	/// </summary>
	public float minSpawnDelay;

	public float spawnRateIncreasePerLevel;

	/// <summary>
	/// Fraction by which a spawn delay is shortened at random; it never lengthens the delay. At
	/// 0.2, a 9.5 second base becomes 7.6 to 9.5 seconds.
	/// </summary>
	public float spawnRateRandomRange;

	public float minSpeed;

	public float speedIncreasePerLevel;

	/// <summary>
	/// Zombie speed is multiplied by a random factor between 1 minus and 1 plus this value.
	/// </summary>
	public float speedRandomRange;

	/// <summary>
	/// Base cash value of a zombie. Together with valueIncreasePerLevel it is clamped to 1..40
	/// before the random spread is added.
	/// </summary>
	public int minValue;

	public int valueIncreasePerLevel;

	public float valueRandomRange;

	public int minHealth;

	/// <summary>
	/// At the default 0, zombie health stays around minHealth on every level.
	/// </summary>
	public float healthIncreasePerLevel;

	public float healthRandomRange;

	public int minAttack;

	public float attackIncreasePerLevel;

	/// <summary>
	/// Cache of every object tagged Zombie, refreshed after each spawn by updateZombieList. Entries
	/// can be destroyed elsewhere, so every loop over it tests each entry before touching it.
	/// </summary>
	public GameObject[] zombieList;

	/// <summary>
	/// Seconds until spawnZombies places the next zombie on the negative-x side of the player.
	/// </summary>
	public float spawnCooldown;

	/// <summary>
	/// Seconds until spawnZombies2 places the next zombie on the positive-x side of the player.
	/// </summary>
	public float spawnCooldown2;

	/// <summary>
	/// Player money. cashDisplay clamps it in place to 0..9999 whenever it redraws.
	/// </summary>
	public int cash;

	/// <summary>
	/// Value last drawn by cashDisplay. The initial -1 can never equal a clamped cash value, so the
	/// first call always draws.
	/// </summary>
	private int cashDisplayed;

	/// <summary>
	/// Digit transforms placed by the last cashDisplay. They are raised out of view before the new
	/// digits are placed.
	/// </summary>
	private Array lastUsedDigits;

	public Transform dollarSign;

	public Transform healthBar1;

	public Transform healthBar2;

	/// <summary>
	/// At 0 or below, takeDamage plays the death. Update then stops reading movement touches and
	/// stops spawning zombies.
	/// </summary>
	public int health;

	public int maxHealth;

	/// <summary>
	/// Health value the bars were last scaled for; a difference from health starts a new flash.
	/// </summary>
	private int lastDisplayedHealth;

	/// <summary>
	/// Seconds of health bar flashing left. It is set to 0.6 on every health change and counted
	/// down in healthBar.
	/// </summary>
	private float healthBarFlash;

	public Transform wiper;

	public GameObject fader;

	public Texture2D pistolTexture1;

	public Texture2D pistolTexture2;

	public Texture2D pistolTexture3;

	public Texture2D shotgunTexture1;

	public Texture2D shotgunTexture2;

	public Texture2D shotgunTexture3;

	public Texture2D automaticTexture1;

	public Texture2D automaticTexture2;

	public Texture2D automaticTexture3;

	public Texture2D automaticTexture3b;

	public Texture2D explosiveTexture1;

	public Texture2D explosiveTexture2;

	public Texture2D explosiveTexture3;

	public Texture2D sustainedTexture1;

	public Texture2D sustainedTexture2;

	public Texture2D sustainedTexture3;

	public Texture2D deadTexture;

	public Transform zombiePrefab;

	/// <summary>
	/// Set to 1 on each frame a touch is in the right-button area. Update clears it at the start of
	/// every frame, so it only reflects the current touches.
	/// </summary>
	public int rightButton;

	public int leftButton;

	/// <summary>
	/// Fire state: 0 means not held, 1 means held and allowed to shoot, 2 means held but already
	/// used by a single-shot weapon. State 2 blocks further shots until the touch ends.
	/// </summary>
	public int fireButton;

	/// <summary>
	/// Uses the same 0, 1, 2 states as fireButton, so one touch swaps weapons only once.
	/// </summary>
	public int weaponButton;

	/// <summary>
	/// Stays 1 while a touch in the door area is held, so entering or leaving a house needs a fresh
	/// touch.
	/// </summary>
	public int doorButton;

	/// <summary>
	/// Stays 1 while a store touch is held, so one touch buys at most once.
	/// </summary>
	public int storeButton;

	public Transform store;

	public Transform door;

	public Animation doorAnim;

	/// <summary>
	/// True from the door touch until the next touch while inside. During that time the camera
	/// targets the door and direction and fire touches are ignored.
	/// </summary>
	public bool indoors;

	/// <summary>
	/// Seconds since entering the current house. It is jumped to 5 when the house is looted, so the
	/// loot step is not repeated during the visit.
	/// </summary>
	public float houseTimer;

	public float runSpeed;

	/// <summary>
	/// Speed multiplier for running: 0.3 while the chainsaw is hitting something, 0.5 while the
	/// hit-reaction animation plays, otherwise 1.
	/// </summary>
	private float playerSpeedMod;

	/// <summary>
	/// Set by fireBullet when the chainsaw damages a zombie, and cleared by Update once
	/// fireCooldown has run out.
	/// </summary>
	private bool chainsawingSomething;

	/// <summary>
	/// Digit transforms placed by the last ammoDisplay, hidden again before the next redraw.
	/// </summary>
	private Array lastUsedAmmoDigits;

	/// <summary>
	/// True while the current weapon is shown empty, so the icon swap to the empty look and back
	/// happens once per empty or refill.
	/// </summary>
	private bool weaponGreyOut;

	/// <summary>
	/// Weapon icon whose scale Update eases from 1.3 back to 1, giving a short pop.
	/// </summary>
	private Transform oversizedGunIcon;

	/// <summary>
	/// Ammo count last drawn by ammoDisplay. Setting it to -1 forces a redraw, which weaponSwap
	/// relies on.
	/// </summary>
	public int ammoDisplayed;

	public int pistolAmmo;

	public int shotgunAmmo;

	public int automaticAmmo;

	public int explosiveAmmo;

	public int sustainedAmmo;

	/// <summary>
	/// How far the weapon swap cycle may go, in the order pistol, shotgun, automatic, explosive,
	/// sustained. It also limits which ammo rewards houses offer and which store slots appear.
	/// </summary>
	public int weaponsOwned;

	/// <summary>
	/// Weapon tiers run 1..3 and index the damage, range and fire-rate arrays as tier minus 1.
	/// </summary>
	public int pistolTier;

	public int shotgunTier;

	public int automaticTier;

	public int explosiveTier;

	public int sustainedTier;

	/// <summary>
	/// Damage per hit by tier. The values are boxed in a UnityScript Array and read back with
	/// RuntimeServices.UnboxInt32.
	/// </summary>
	private Array pistolDamage;

	private Array shotgunDamage;

	private Array automaticDamage;

	private Array explosiveDamage;

	private Array sustainedDamage;

	/// <summary>
	/// Reach of the sustained weapon in world units, by tier.
	/// </summary>
	private Array sustainedRange;

	/// <summary>
	/// Seconds between automatic shots, by tier; all three tiers use 0.12.
	/// </summary>
	private Array automaticROF;

	/// <summary>
	/// Current weapon name. It is compared as a string and also used to build UI child names such
	/// as pistol1 and pistol2.
	/// </summary>
	public string weapon;

	/// <summary>
	/// Number 1..6 appended to animation names (idle, run, fire, runningfire, ping, enter) to pick
	/// the clip set that matches the current weapon and tier.
	/// </summary>
	public int animset;

	/// <summary>
	/// Seconds before the next shot may fire. fireBullet sets it per weapon and Update counts it
	/// down.
	/// </summary>
	private float fireCooldown;

	/// <summary>
	/// When true, a held fire touch keeps firing each time fireCooldown runs out. When false,
	/// fireButton moves to 2 after a shot and waits for release.
	/// </summary>
	public bool autofire;

	public Transform shellReference;

	private Transform myTransform;

	private Animation myAnimation;

	private Renderer myRenderer;

	public Transform cameraTransform;

	public Transform UI;

	public Transform rightButtonGraphic;

	public Transform leftButtonGraphic;

	/// <summary>
	/// Progress through the current explosion frame; a negative value means no explosion is
	/// playing.
	/// </summary>
	private float explosionTimer;

	/// <summary>
	/// Amount explosionTimer grows per second while an explosion plays.
	/// </summary>
	public float explosionSpeed;

	public Transform explosion;

	public Transform whiteFlash;

	public Renderer whiteFlashRenderer;

	public Renderer explosionRenderer;

	public Texture2D explosionTexture1;

	public Texture2D explosionTexture2;

	public Texture2D explosionTexture3;

	public Texture2D explosionTexture4;

	public Texture2D explosionTexture5;

	public Transform laserRoot;

	public Animation laserAnimation;

	public Transform shellCasingDepot;

	/// <summary>
	/// Round-robin indices into the pooled debris children of shellCasingDepot. Each wraps back to
	/// 1 after its pool size: 18 shells, 2 shotgun shells, 15 blood drops, 15 puddles and 5 of each
	/// other kind.
	/// </summary>
	private int whichShell;

	private int whichShotty;

	private int whichBlood;

	private int whichBrain;

	private int whichSpleen;

	private int whichMeatPile;

	private int whichPuddle;

	private int whichLimb;

	private int whichBonepile;

	private int whichOrgan;

	private int whichEyeball;

	/// <summary>
	/// Flying debris is stored as five parallel arrays: transform, horizontal speed, vertical
	/// speed, spin and a material code. Every Push and every RemoveAt must touch all five at the
	/// same index, or pieces get the wrong motion.
	/// </summary>
	private Array shells;

	private Array shellsX;

	private Array shellsY;

	/// <summary>
	/// Spin in turns per second. The special value 777 makes animateParticles point the piece along
	/// its flight path instead of spinning it.
	/// </summary>
	private Array shellsSpin;

	/// <summary>
	/// Material code that decides what happens on landing: 1 bounces like a casing, 2 leaves a meat
	/// pile, 3 a bone pile, 4 a puddle, and 5 vanishes. Entries with 6 are skipped entirely.
	/// </summary>
	private Array shellsMaterial;

	public Transform storeAnim1;

	public Transform storeAnim2;

	public Transform storeAnim3;

	public Transform storeAnim4;

	public Transform storeAnim5;

	public Transform storeAnim6;

	public AudioSource weaponSwapSound;

	public AudioSource shotgun1Sound;

	public AudioSource shotgun2Sound;

	public AudioSource handgun1Sound;

	public AudioSource handgun1bSound;

	public AudioSource handgun2aSound;

	public AudioSource handgun2bSound;

	public AudioSource automatic1Sound;

	public AudioSource automatic1bSound;

	public AudioSource dryFireSound;

	public AudioSource zombieDeath1Sound;

	public AudioSource zombieDeath2Sound;

	public AudioSource door1Sound;

	public AudioSource moneySound;

	public AudioSource playerDeathSound;

	public AudioSource errorSound;

	public AudioSource punchSound1;

	public AudioSource punchSound2;

	public AudioSource minigun1Sound;

	public AudioSource explosionSound;

	public AudioSource splatSound;

	public AudioSource emergeSound;

	public AudioSource chainsawIdleSound;

	public AudioSource chainsawSound;

	public AudioSource decapSound;

	public AudioSource flamerStopSound;

	public AudioSource flamerLoopSound;

	public AudioSource flamerBurstSound;

	public AudioSource laserStopSound;

	public AudioSource laserLoopSound;

	public AudioSource laserBurstSound;

	/// <summary>
	/// Alternates between two sound sources so that consecutive shots play on different sources.
	/// weaponSwap resets it to 0.
	/// </summary>
	public int soundToggler;

	/// <summary>
	/// Alternates the two punch sounds in takeDamage.
	/// </summary>
	public int soundToggler2;

	/// <summary>
	/// While true, autoPilotScript writes rightButton instead of the touch code, which Update skips
	/// in this state.
	/// </summary>
	public bool autoPilot;

	/// <summary>
	/// True while the level-start walk-in runs; autoPilotScript clears it when the player reaches x
	/// 0.7.
	/// </summary>
	private bool introSequence;

	/// <summary>
	/// Phase at the end of a level: 0 is normal play, 1 is walking off after the level is cleared,
	/// 2 is the store, and 3 is leaving the store toward the next level.
	/// </summary>
	public int exitSequence;

	public Renderer levelClearTextRenderer;

	public Animation levelClearTextAnimation;

	public GameObject levelTextObject;

	public Renderer levelTextRenderer;

	private Transform levelDigit1;

	private Transform levelDigit2;

	private Transform levelDigit3;

	public Transform level1;

	public Transform level2;

	public Transform level3;

	public Transform level4;

	public Transform level5;

	public Transform level6;

	public Transform level7;

	public Transform level8;

	public Transform level9;

	public Transform level0;

	public Transform dirtPrefab;

	public Transform sidewalk1;

	public Transform sidewalk2;

	public Transform lootIconCash;

	public Transform lootIconPistol1;

	public Transform lootIconPistol2;

	public Transform lootIconPistol3;

	public Transform lootIconShotty1;

	public Transform lootIconShotty2;

	public Transform lootIconShotty3;

	public Transform lootIconAuto1;

	public Transform lootIconAuto2;

	public Transform lootIconAuto3;

	public Transform lootIconExplosive1;

	public Transform lootIconExplosive2;

	public Transform lootIconExplosive3;

	public Transform lootIconSustained1;

	public Transform lootIconSustained2;

	public Transform lootIconSustained3;

	public Transform animatedLootIcon;

	/// <summary>
	/// Percent threshold for a house giving cash; generateLevel lowers it by one for each level.
	/// </summary>
	public int housesWithCash;

	/// <summary>
	/// Cash from a cash house before the random spread is houseCashBaseline plus level times
	/// houseCashScaling.
	/// </summary>
	public int houseCashBaseline;

	public int houseCashScaling;

	public float houseCashRandomRange;

	/// <summary>
	/// Percent base for tier 3 ammo, raised by ammoTierAdjustmentPerLevel each level.
	/// tier2AmmoChance works the same way as the next cumulative threshold.
	/// </summary>
	public int tier3AmmoChance;

	public int tier2AmmoChance;

	public float ammoTierAdjustmentPerLevel;

	/// <summary>
	/// Random gap range, in world units, between consecutive houses, which are placed toward
	/// negative x.
	/// </summary>
	public float houseMinSpace;

	public float houseMaxSpace;

	public int housesPerLevel;

	public Transform housePrefab1;

	public Transform housePrefab2;

	public Transform housePrefab3;

	public Transform housePrefab4;

	public Transform levelStart;

	public Transform levelEnd;

	/// <summary>
	/// Most recently placed house. The next house is placed relative to it, and levelEnd is set
	/// from the last one.
	/// </summary>
	private Transform houseSpawn;

	private Transform houseType;

	public int pistol2Price;

	public int pistol3Price;

	public int shotgun1Price;

	public int shotgun2Price;

	public int shotgun3Price;

	public int automatic1Price;

	public int automatic2Price;

	public int automatic3Price;

	public int explosive1Price;

	public int explosive2Price;

	public int explosive3Price;

	public int sustained1Price;

	public int sustained2Price;

	public int sustained3Price;

	public int medicPrice;

	/// <summary>
	/// Sets defaults for every tuning value and state field. For a serialized Unity component,
	/// values stored on the object replace the public fields after construction, so these defaults
	/// matter mainly for new components and for private fields.
	/// </summary>
	public GameController()
	{
		level = 1;
		zombiesKilled = 0;
		rightLeftBias = 0.65f;
		hidingBonus = 3f;
		undergroundZombies = 0.5f;
		maxSpawnDelay = 10f;
		minSpawnDelay = 0.5f;
		spawnRateIncreasePerLevel = 0.5f;
		spawnRateRandomRange = 0.2f;
		minSpeed = 0.8f;
		speedIncreasePerLevel = 0.09f;
		speedRandomRange = 0.2f;
		minValue = 15;
		valueIncreasePerLevel = 5;
		valueRandomRange = 0.3f;
		minHealth = 10;
		healthIncreasePerLevel = 0f;
		healthRandomRange = 0.2f;
		minAttack = 5;
		attackIncreasePerLevel = 0.2f;
		spawnCooldown = 10f;
		spawnCooldown2 = 4f;
		cash = 0;
		cashDisplayed = -1;
		lastUsedDigits = new Array();
		health = 100;
		maxHealth = 100;
		lastDisplayedHealth = 100;
		healthBarFlash = 0f;
		rightButton = 0;
		leftButton = 0;
		fireButton = 0;
		weaponButton = 0;
		doorButton = 0;
		storeButton = 0;
		indoors = false;
		houseTimer = 0f;
		runSpeed = 1.8f;
		playerSpeedMod = 1f;
		chainsawingSomething = false;
		lastUsedAmmoDigits = new Array();
		weaponGreyOut = false;
		ammoDisplayed = -1;
		pistolAmmo = 100;
		shotgunAmmo = 50;
		automaticAmmo = 250;
		explosiveAmmo = 50;
		sustainedAmmo = 100;
		weaponsOwned = 3;
		pistolTier = 1;
		shotgunTier = 1;
		automaticTier = 1;
		explosiveTier = 1;
		sustainedTier = 1;
		// Each array is indexed by tier minus 1; for example, shotgunTier 2 reads
		// shotgunDamage[1], which is 5.
		pistolDamage = new Array(new object[3] { 1, 3, 5 });
		shotgunDamage = new Array(new object[3] { 3, 5, 8 });
		automaticDamage = new Array(new object[3] { 3, 5, 9 });
		explosiveDamage = new Array(new object[3] { 35, 50, 65 });
		sustainedDamage = new Array(new object[3] { 8, 11, 13 });
		sustainedRange = new Array(new object[3] { 1f, 2.5f, 4.5f });
		automaticROF = new Array(new object[3] { 0.12f, 0.12f, 0.12f });
		weapon = "pistol";
		animset = 1;
		fireCooldown = 0f;
		autofire = false;
		// -1 marks the explosion as idle until generateExplosion sets the timer to 0.
		explosionTimer = (float)checked(-1.0);
		explosionSpeed = 9f;
		whichShell = 1;
		whichShotty = 1;
		whichBlood = 1;
		whichBrain = 1;
		whichSpleen = 1;
		whichMeatPile = 1;
		whichPuddle = 1;
		whichLimb = 1;
		whichBonepile = 1;
		whichOrgan = 1;
		whichEyeball = 1;
		shells = new Array();
		shellsX = new Array();
		shellsY = new Array();
		shellsSpin = new Array();
		shellsMaterial = new Array();
		soundToggler = 0;
		soundToggler2 = 0;
		// Starts on autopilot with introSequence set, so the player walks into the level before
		// control is handed over.
		autoPilot = true;
		introSequence = true;
		exitSequence = 0;
		housesWithCash = 50;
		houseCashBaseline = 30;
		houseCashScaling = 3;
		houseCashRandomRange = 0.2f;
		tier3AmmoChance = 15;
		tier2AmmoChance = 50;
		ammoTierAdjustmentPerLevel = 1.3f;
		houseMinSpace = 12f;
		houseMaxSpace = 15f;
		housesPerLevel = 1;
		pistol2Price = 500;
		pistol3Price = 800;
		shotgun1Price = 500;
		shotgun2Price = 1000;
		shotgun3Price = 1500;
		automatic1Price = 500;
		automatic2Price = 1000;
		automatic3Price = 1500;
		explosive1Price = 500;
		explosive2Price = 1000;
		explosive3Price = 1500;
		sustained1Price = 500;
		sustained2Price = 1000;
		sustained3Price = 1500;
		medicPrice = 750;
	}

	/// <summary>
	/// Caches components and assigns animation layers. Idle and run loop on layer 1, fire and
	/// runningfire sit on layer 2, additive ping on 3, enter on 4 and death on 5. A higher layer
	/// overrides lower ones while it plays, so shooting, hit reactions, doors and death show over
	/// locomotion.
	/// </summary>
	public void Awake()
	{
		myTransform = base.transform;
		myAnimation = base.animation;
		// Only the geometry child's renderer is retextured when the weapon or tier changes.
		myRenderer = base.transform.Find("geometry").renderer;
		base.animation["runningfire1"].layer = 2;
		base.animation["runningfire2"].layer = 2;
		base.animation["runningfire3"].layer = 2;
		base.animation["runningfire4"].layer = 2;
		base.animation["runningfire5"].layer = 2;
		base.animation["runningfire6"].layer = 2;
		base.animation["fire1"].layer = 2;
		base.animation["fire2"].layer = 2;
		base.animation["fire3"].layer = 2;
		base.animation["fire4"].layer = 2;
		base.animation["fire5"].layer = 2;
		base.animation["fire6"].layer = 2;
		base.animation["run1"].layer = 1;
		base.animation["run1"].wrapMode = WrapMode.Loop;
		base.animation["run2"].layer = 1;
		base.animation["run2"].wrapMode = WrapMode.Loop;
		base.animation["run3"].layer = 1;
		base.animation["run3"].wrapMode = WrapMode.Loop;
		base.animation["run4"].layer = 1;
		base.animation["run4"].wrapMode = WrapMode.Loop;
		base.animation["run5"].layer = 1;
		base.animation["run5"].wrapMode = WrapMode.Loop;
		base.animation["run6"].layer = 1;
		base.animation["run6"].wrapMode = WrapMode.Loop;
		base.animation["idle1"].layer = 1;
		base.animation["idle1"].wrapMode = WrapMode.Loop;
		base.animation["idle2"].layer = 1;
		base.animation["idle2"].wrapMode = WrapMode.Loop;
		base.animation["idle3"].layer = 1;
		base.animation["idle3"].wrapMode = WrapMode.Loop;
		base.animation["idle4"].layer = 1;
		base.animation["idle4"].wrapMode = WrapMode.Loop;
		base.animation["idle5"].layer = 1;
		base.animation["idle5"].wrapMode = WrapMode.Loop;
		base.animation["idle6"].layer = 1;
		base.animation["idle6"].wrapMode = WrapMode.Loop;
		// Additive blending adds the hit reaction on top of whatever pose is playing instead of
		// replacing it.
		base.animation["ping1"].layer = 3;
		base.animation["ping1"].blendMode = AnimationBlendMode.Additive;
		base.animation["ping2"].layer = 3;
		base.animation["ping2"].blendMode = AnimationBlendMode.Additive;
		base.animation["ping3"].layer = 3;
		base.animation["ping3"].blendMode = AnimationBlendMode.Additive;
		base.animation["ping4"].layer = 3;
		base.animation["ping4"].blendMode = AnimationBlendMode.Additive;
		base.animation["ping5"].layer = 3;
		base.animation["ping5"].blendMode = AnimationBlendMode.Additive;
		base.animation["ping6"].layer = 3;
		base.animation["ping6"].blendMode = AnimationBlendMode.Additive;
		// runningfire is limited to the weapon arm, so the run cycle still drives the legs while
		// shooting on the move. Standing fire takes the whole Uberroot hierarchy.
		Transform mixingTransform = base.transform.Find("Uberroot/weaponarm");
		base.animation["runningfire1"].AddMixingTransform(mixingTransform);
		base.animation["runningfire2"].AddMixingTransform(mixingTransform);
		base.animation["runningfire3"].AddMixingTransform(mixingTransform);
		base.animation["runningfire4"].AddMixingTransform(mixingTransform);
		base.animation["runningfire5"].AddMixingTransform(mixingTransform);
		base.animation["runningfire6"].AddMixingTransform(mixingTransform);
		mixingTransform = base.transform.Find("Uberroot");
		base.animation["fire1"].AddMixingTransform(mixingTransform);
		base.animation["fire2"].AddMixingTransform(mixingTransform);
		base.animation["fire3"].AddMixingTransform(mixingTransform);
		base.animation["fire4"].AddMixingTransform(mixingTransform);
		base.animation["fire5"].AddMixingTransform(mixingTransform);
		base.animation["fire6"].AddMixingTransform(mixingTransform);
		base.animation["enter1"].layer = 4;
		base.animation["enter2"].layer = 4;
		base.animation["enter3"].layer = 4;
		base.animation["enter4"].layer = 4;
		base.animation["enter5"].layer = 4;
		base.animation["enter6"].layer = 4;
		base.animation["death"].layer = 5;
		// ClampForever holds the last death frame instead of looping or returning to another pose.
		base.animation["death"].wrapMode = WrapMode.ClampForever;
	}

	/// <summary>
	/// Draws the first level banner, cash and ammo; the -1 display caches force both to draw. It
	/// then lays out the houses and applies the pistol texture when the tier is above 1.
	/// </summary>
	public void Start()
	{
		levelAnnounce();
		cashDisplay();
		ammoDisplay();
		generateLevel();
		if (pistolTier == 2)
		{
			myRenderer.material.mainTexture = pistolTexture2;
		}
		else if (pistolTier == 3)
		{
			myRenderer.material.mainTexture = pistolTexture3;
		}
	}

	/// <summary>
	/// Per-frame driver. It clears the direction buttons and reads touches into button states
	/// (indoors only the weapon button and leaving are active), then releases any button no touch
	/// held. Autopilot may then inject input before the player is moved, animated and fired.
	/// Finally it advances particles, loot icons, the health bar, the sidewalk, spawning, icon
	/// pops, the minigun flicker, the chainsaw idle sound, the level-end check and the explosion
	/// frames.
	/// </summary>
	public void Update()
	{
		// Pressing the a key starts an explosion at scale 1.4 in front of the player, with no ammo
		// use and no damage.
		if (Input.GetKeyDown("a"))
		{
			generateExplosion(new Vector3(1.4f, 1.4f, 1.4f));
		}
		// Direction buttons are level-triggered. They are cleared and their graphics lowered to y
		// -4.37 every frame, and set again only by a touch found this frame.
		rightButton = 0;
		float num = 4.37f * -1;
		Vector3 localPosition = rightButtonGraphic.localPosition;
		localPosition.y = num;
		rightButtonGraphic.localPosition = localPosition;
		leftButton = 0;
		num = 4.37f * -1;
		localPosition = leftButtonGraphic.localPosition;
		localPosition.y = num;
		leftButtonGraphic.localPosition = localPosition;
		// Fire and weapon buttons keep state 2 across frames, so a held touch is not treated as a
		// new press.
		if (fireButton != 2)
		{
			fireButton = 0;
		}
		if (weaponButton != 2)
		{
			weaponButton = 0;
		}
		// Each flag (fire, weapon, door, store) stays 1 unless a touch lands in its area this
		// frame. A flag still at 1 after the touch scan releases that button.
		int num2 = 1;
		int num3 = 1;
		int num4 = 1;
		int num5 = 1;
		if (indoors)
		{
			houseTimer += Time.deltaTime;
			// After a third of a second inside, the player is hidden and set to idle; before that,
			// the player slides toward the door.
			if (houseTimer > 0.33f)
			{
				myRenderer.enabled = false;
				// op_Addition concatenates the name and the number, so animset 2 gives idle2.
				myAnimation.Play(RuntimeServices.op_Addition("idle", animset));
				myAnimation[RuntimeServices.op_Addition("enter", animset)].enabled = false;
			}
			else
			{
				myTransform.position = Vector3.Lerp(myTransform.position, door.position, 14f * Time.deltaTime);
			}
			// Runs once per visit: houseTimer jumps to 5, outside the 1.4..5 window, so the
			// texture swap and the loot do not repeat.
			if (houseTimer >= 1.4f && houseTimer < 5f)
			{
				houseTimer = 5f;
				HouseScript component = (HouseScript)doorAnim.gameObject.GetComponent(typeof(HouseScript));
				// The house switches to its alternate texture once it has been looted.
				doorAnim.gameObject.transform.Find("houseGeo").renderer.material.mainTexture = component.altTexture;
				lootHouse(component);
			}
			cameraAnimation();
			int num6 = 0;
			while (num6 < Input.touchCount)
			{
				Touch touch = Input.GetTouch(num6);
				// The top-left corner is the weapon button. The continue skips the exit check, so
				// swapping weapons does not make the player leave the house.
				if (touch.position.x <= 80f && touch.position.y >= 240f)
				{
					if (weaponButton != 2)
					{
						weaponButton = 1;
					}
					num3 = 0;
					num6 = checked(num6 + 1);
					continue;
				}
				// Any other touch leaves the house, but only as a new touch. A touch that is still
				// held just keeps doorButton at 1.
				if (doorButton == 0)
				{
					doorButton = 1;
					num4 = 0;
					indoors = false;
					doorAnim["door"].normalizedTime = 0f;
					doorAnim.Play("door");
					door1Sound.Play();
					myRenderer.enabled = true;
					// Leaving always faces scale x 1, the direction of travel, and replays the
					// enter animation from its start.
					float num7 = 1f;
					Vector3 localScale = myTransform.localScale;
					localScale.x = num7;
					myTransform.localScale = localScale;
					myAnimation[RuntimeServices.op_Addition("enter", animset)].enabled = true;
					myAnimation[RuntimeServices.op_Addition("enter", animset)].normalizedTime = 0f;
					myAnimation.Play(RuntimeServices.op_Addition("enter", animset));
				}
				else
				{
					num4 = 0;
				}
				num6 = checked(num6 + 1);
			}
		}
		else if (health > 0 && !autoPilot && !indoors)
		{
			cameraAnimation();
			int num8 = 0;
			while (num8 < Input.touchCount)
			{
				Touch touch2 = Input.GetTouch(num8);
				// The bottom-right corner is the right button and the bottom-left the left button.
				// A held button's graphic is raised to y -2.37.
				if (touch2.position.x >= 400f && touch2.position.y <= 80f)
				{
					rightButton = 1;
					num = 2.37f * -1;
					localPosition = rightButtonGraphic.localPosition;
					localPosition.y = num;
					rightButtonGraphic.localPosition = localPosition;
				}
				else if (touch2.position.x <= 80f && touch2.position.y <= 80f)
				{
					leftButton = 1;
					num = 2.37f * -1;
					localPosition = leftButtonGraphic.localPosition;
					localPosition.y = num;
					leftButtonGraphic.localPosition = localPosition;
				}
				else if (touch2.position.x <= 80f && touch2.position.y >= 240f)
				{
					if (weaponButton != 2)
					{
						weaponButton = 1;
					}
					num3 = 0;
				}
				else if (exitSequence > 0 && touch2.position.y > 120f && touch2.position.y < 240f)
				{
					if (storeButton == 0)
					{
						Ray ray = Camera.main.ScreenPointToRay(touch2.position);
						RaycastHit hitInfo = default(RaycastHit);
						if (Physics.Raycast(ray, out hitInfo, 100f))
						{
							buyStuff(hitInfo.transform);
						}
					}
					storeButton = 1;
					num5 = 0;
				}
				else if (touch2.position.x >= 160f - 40f * myTransform.localScale.x && touch2.position.x <= 320f - 40f * myTransform.localScale.x && touch2.position.y >= 100f && touch2.position.y <= 215f && exitSequence == 0)
				{
					if (doorButton == 0)
					{
						Ray ray2 = Camera.main.ScreenPointToRay(touch2.position);
						RaycastHit hitInfo2 = default(RaycastHit);
						if (Physics.Raycast(ray2, out hitInfo2, 100f))
						{
							// The hit object must have a DoorMarker child and an Animation with a
							// door clip. The player is then flipped to face the door.
							door = hitInfo2.transform.Find("DoorMarker");
							doorAnim = hitInfo2.transform.gameObject.animation;
							doorAnim["door"].normalizedTime = 0f;
							doorAnim.Play("door");
							indoors = true;
							door1Sound.Play();
							houseTimer = 0f;
							myAnimation.Play(RuntimeServices.op_Addition("enter", animset));
							// A door at larger x than the player means facing -1, the same facing
							// as moving left.
							if (door.position.x > myTransform.position.x)
							{
								int num9 = -1;
								Vector3 localScale2 = myTransform.localScale;
								localScale2.x = num9;
								myTransform.localScale = localScale2;
							}
							else
							{
								int num10 = 1;
								Vector3 localScale3 = myTransform.localScale;
								localScale3.x = num10;
								myTransform.localScale = localScale3;
							}
						}
					}
					doorButton = 1;
					num4 = 0;
				}
				else if (touch2.position.x >= 100f && touch2.position.x <= 380f && touch2.position.y <= 80f && !myAnimation[RuntimeServices.op_Addition("enter", animset)].enabled)
				{
					if (fireButton != 2)
					{
						fireButton = 1;
					}
					num2 = 0;
				}
				num8 = checked(num8 + 1);
			}
			// Chainsaw contact slows the player the most; the hit reaction slows the player less.
			if (chainsawingSomething)
			{
				playerSpeedMod = 0.3f;
			}
			else if (myAnimation[RuntimeServices.op_Addition("ping", animset)].enabled)
			{
				playerSpeedMod = 0.5f;
			}
			else
			{
				playerSpeedMod = 1f;
			}
			// chainsawingSomething stays set until the shot cooldown runs out, so the slowdown
			// lasts between chainsaw ticks.
			if (fireCooldown <= 0f)
			{
				chainsawingSomething = false;
			}
		}
		// With no fire touch this frame, the fire button is released and any flamer or laser loop
		// is stopped with its matching stop sound.
		if (num2 == 1)
		{
			fireButton = 0;
			if (flamerLoopSound.isPlaying)
			{
				flamerLoopSound.Stop();
				flamerStopSound.Play();
			}
			else if (laserLoopSound.isPlaying)
			{
				laserLoopSound.Stop();
				laserStopSound.Play();
			}
		}
		if (num3 == 1)
		{
			weaponButton = 0;
		}
		if (num4 == 1)
		{
			doorButton = 0;
		}
		if (num5 == 1)
		{
			storeButton = 0;
		}
		// Autopilot runs after touch handling and can set rightButton itself.
		if (autoPilot)
		{
			autoPilotScript();
		}
		// Right moves toward negative x and faces scale x 1; the level also extends toward
		// negative x. Translate uses the transform's own axes, which scale flips do not reverse,
		// so right always moves toward negative x.
		if (rightButton == 1 && leftButton == 0)
		{
			myTransform.Translate(runSpeed * -1 * playerSpeedMod * Time.deltaTime, (float)0, (float)0);
			if (myTransform.localScale.x != 1f)
			{
				int num11 = 1;
				Vector3 localScale4 = myTransform.localScale;
				localScale4.x = num11;
				myTransform.localScale = localScale4;
			}
			myAnimation.CrossFade(RuntimeServices.op_Addition("run", animset), 0.15f);
		}
		else if (leftButton == 1 && rightButton == 0)
		{
			myTransform.Translate(runSpeed * playerSpeedMod * Time.deltaTime, (float)0, (float)0);
			if (myTransform.localScale.x != -1f)
			{
				int num12 = -1;
				Vector3 localScale5 = myTransform.localScale;
				localScale5.x = num12;
				myTransform.localScale = localScale5;
			}
			myAnimation.CrossFade(RuntimeServices.op_Addition("run", animset), 0.15f);
			// Moving left stops at levelStart, so the player cannot walk back past the start of
			// the level.
			if (myTransform.position.x > levelStart.position.x)
			{
				float x = levelStart.position.x;
				Vector3 position = myTransform.position;
				position.x = x;
				myTransform.position = position;
			}
		}
		else
		{
			myAnimation.CrossFade(RuntimeServices.op_Addition("idle", animset), 0.15f);
		}
		// A pending weapon press is marked 2 (used) before cycling with none.
		if (weaponButton == 1)
		{
			weaponButton = 2;
			weaponSwap("none");
		}
		// Standing fire plays when neither or both direction buttons are held. A single held
		// direction uses runningfire in the next branch.
		if ((fireButton == 1 && leftButton == 0 && rightButton == 0 && fireCooldown <= 0f) || (fireButton == 1 && leftButton == 1 && rightButton == 1 && fireCooldown <= 0f))
		{
			// Single-shot weapons mark the press as used, so the next shot needs a new touch.
			if (!autofire)
			{
				fireButton = 2;
			}
			myAnimation[RuntimeServices.op_Addition("fire", animset)].normalizedTime = 0f;
			myAnimation[RuntimeServices.op_Addition("fire", animset)].weight = 1f;
			myAnimation.Play(RuntimeServices.op_Addition("fire", animset));
			fireBullet();
		}
		else if ((fireButton == 1 && leftButton == 1 && fireCooldown <= 0f) || (fireButton == 1 && rightButton == 1 && fireCooldown <= 0f))
		{
			if (!autofire)
			{
				fireButton = 2;
			}
			myAnimation[RuntimeServices.op_Addition("runningfire", animset)].normalizedTime = 0f;
			myAnimation[RuntimeServices.op_Addition("runningfire", animset)].weight = 1f;
			myAnimation.Play(RuntimeServices.op_Addition("runningfire", animset));
			fireBullet();
		}
		// After half the clip, the fire layers lose weight at 10 per second, so they fade out in
		// about 0.1 seconds.
		if (myAnimation[RuntimeServices.op_Addition("fire", animset)].normalizedTime >= 0.5f)
		{
			myAnimation[RuntimeServices.op_Addition("fire", animset)].weight = myAnimation[RuntimeServices.op_Addition("fire", animset)].weight - 10 * Time.deltaTime;
		}
		if (myAnimation[RuntimeServices.op_Addition("runningfire", animset)].normalizedTime >= 0.5f)
		{
			myAnimation[RuntimeServices.op_Addition("runningfire", animset)].weight = myAnimation[RuntimeServices.op_Addition("runningfire", animset)].weight - 10 * Time.deltaTime;
		}
		if (fireCooldown > 0f)
		{
			fireCooldown -= Time.deltaTime;
		}
		animateParticles();
		animateLootIcons();
		healthBar();
		// Sidewalk recycling and spawning run only while the player is alive during normal play,
		// indoors included. In the store phase, only the sidewalk moves.
		if (health > 0 && exitSequence == 0)
		{
			endlessSidewalk();
			spawnZombies();
			spawnZombies2();
		}
		else if (exitSequence == 2)
		{
			endlessSidewalk();
		}
		// Eases the popped weapon icon back to scale 1. A Lerp factor of 9 times deltaTime removes
		// about 15% of the remaining gap per frame at 60 frames per second.
		if ((bool)(UnityEngine.Object)oversizedGunIcon && oversizedGunIcon.localScale.x > 1f)
		{
			oversizedGunIcon.localScale = Vector3.Lerp(oversizedGunIcon.localScale, new Vector3(1f, 1f, 1f), Time.deltaTime * 9f);
		}
		// buyStuff pops the store slot animations to 1.4, and this block eases them back to 1
		// while a level-end phase is active.
		if (exitSequence > 0)
		{
			if (storeAnim1.localScale.x > 1f)
			{
				storeAnim1.localScale = Vector3.Lerp(storeAnim1.localScale, new Vector3(1f, 1f, 1f), 9f * Time.deltaTime);
			}
			if (storeAnim2.localScale.x > 1f)
			{
				storeAnim2.localScale = Vector3.Lerp(storeAnim2.localScale, new Vector3(1f, 1f, 1f), 9f * Time.deltaTime);
			}
			if (storeAnim3.localScale.x > 1f)
			{
				storeAnim3.localScale = Vector3.Lerp(storeAnim3.localScale, new Vector3(1f, 1f, 1f), 9f * Time.deltaTime);
			}
			if (storeAnim4.localScale.x > 1f)
			{
				storeAnim4.localScale = Vector3.Lerp(storeAnim4.localScale, new Vector3(1f, 1f, 1f), 9f * Time.deltaTime);
			}
			if (storeAnim5.localScale.x > 1f)
			{
				storeAnim5.localScale = Vector3.Lerp(storeAnim5.localScale, new Vector3(1f, 1f, 1f), 9f * Time.deltaTime);
			}
			if (storeAnim6.localScale.x > 1f)
			{
				storeAnim6.localScale = Vector3.Lerp(storeAnim6.localScale, new Vector3(1f, 1f, 1f), 9f * Time.deltaTime);
			}
		}
		// While its sound plays, the tier 3 automatic swaps between two textures every frame. When
		// the sound stops, it is reset to the first texture.
		if (weapon == "automatic" && automaticTier == 3 && minigun1Sound.isPlaying && health > 0)
		{
			if ((UnityEngine.Object)myRenderer.material.mainTexture == (UnityEngine.Object)automaticTexture3)
			{
				myRenderer.material.mainTexture = automaticTexture3b;
			}
			else
			{
				myRenderer.material.mainTexture = automaticTexture3;
			}
		}
		else if (weapon == "automatic" && automaticTier == 3 && (UnityEngine.Object)myRenderer.material.mainTexture == (UnityEngine.Object)automaticTexture3b)
		{
			myRenderer.material.mainTexture = automaticTexture3;
		}
		// The laser beam is parked at local y -15 whenever its animation is not playing.
		if (!laserAnimation["laser"].enabled && laserRoot.localPosition.y != -15f)
		{
			float num13 = -15f;
			Vector3 localPosition2 = laserRoot.localPosition;
			localPosition2.y = num13;
			laserRoot.localPosition = localPosition2;
		}
		// The tier 1 sustained weapon has an idle sound. It runs while that weapon is selected and
		// stops when another weapon or tier is active.
		if (weapon == "sustained" && sustainedTier == 1 && !chainsawIdleSound.isPlaying)
		{
			chainsawIdleSound.Play();
		}
		else if (((weapon != "sustained" && chainsawIdleSound.isPlaying) || (sustainedTier != 1 && chainsawIdleSound.isPlaying)) ? true : false)
		{
			chainsawIdleSound.Stop();
		}
		// Getting within two units of levelEnd ends normal play (phase 0 to 1) or the store phase
		// (2 to 3). Autopilot then walks the player off.
		if (myTransform.position.x < levelEnd.position.x + 2f && exitSequence == 0)
		{
			autoPilot = true;
			exitSequence = 1;
			levelClearTextRenderer.enabled = true;
			levelClearTextAnimation.Play();
		}
		else if (myTransform.position.x < levelEnd.position.x + 2f && exitSequence == 2)
		{
			autoPilot = true;
			exitSequence = 3;
		}
		// While an explosion plays, its scale grows 1 unit per second on each axis. The white
		// flash fades toward alpha 0 and is parked at y -10 once it is nearly clear.
		if (explosionTimer >= 0f)
		{
			explosion.localScale = explosion.localScale + new Vector3(1f * Time.deltaTime, 1f * Time.deltaTime, 1f * Time.deltaTime);
			float num14 = Mathf.Lerp(whiteFlashRenderer.material.color.a, 0f, 10f * Time.deltaTime);
			Color color = whiteFlashRenderer.material.color;
			float a = num14;
			color.a = a;
			whiteFlashRenderer.material.color = color;
			if (whiteFlashRenderer.material.color.a <= 0.02f)
			{
				int num15 = -10;
				Vector3 localPosition3 = whiteFlash.localPosition;
				localPosition3.y = num15;
				whiteFlash.localPosition = localPosition3;
			}
			// Frames advance when the timer passes 1.2, 1.6, 1.2, 2.4 and 2.2. At explosionSpeed
			// 9, that is about 0.13, 0.18, 0.13, 0.27 and 0.24 seconds, roughly 0.96 seconds in
			// all. The current frame is identified by comparing the assigned texture.
			explosionTimer += explosionSpeed * Time.deltaTime;
			if ((UnityEngine.Object)explosionRenderer.material.mainTexture == (UnityEngine.Object)explosionTexture1 && explosionTimer >= 1.2f)
			{
				explosionRenderer.material.mainTexture = explosionTexture2;
				explosionTimer = 0f;
			}
			else if ((UnityEngine.Object)explosionRenderer.material.mainTexture == (UnityEngine.Object)explosionTexture2 && explosionTimer >= 1.6f)
			{
				explosionRenderer.material.mainTexture = explosionTexture3;
				explosionTimer = 0f;
			}
			else if ((UnityEngine.Object)explosionRenderer.material.mainTexture == (UnityEngine.Object)explosionTexture3 && explosionTimer >= 1.2f)
			{
				explosionRenderer.material.mainTexture = explosionTexture4;
				explosionTimer = 0f;
			}
			else if ((UnityEngine.Object)explosionRenderer.material.mainTexture == (UnityEngine.Object)explosionTexture4 && explosionTimer >= 2.4f)
			{
				explosionRenderer.material.mainTexture = explosionTexture5;
				explosionTimer = 0f;
			}
			else if ((UnityEngine.Object)explosionRenderer.material.mainTexture == (UnityEngine.Object)explosionTexture5 && explosionTimer >= 2.2f)
			{
				explosionRenderer.material.mainTexture = explosionTexture1;
				explosionTimer = (float)checked(-1.0);
				int num16 = -5;
				Vector3 localPosition4 = explosion.localPosition;
				localPosition4.y = num16;
				explosion.localPosition = localPosition4;
			}
			// During the last two frames, the sprite fades by 1.6 alpha per second and rises one
			// unit per second.
			if ((UnityEngine.Object)explosionRenderer.material.mainTexture == (UnityEngine.Object)explosionTexture4 || (UnityEngine.Object)explosionRenderer.material.mainTexture == (UnityEngine.Object)explosionTexture5)
			{
				float num17 = explosionRenderer.material.color.a - 1.6f * Time.deltaTime;
				Color color2 = explosionRenderer.material.color;
				float a2 = num17;
				color2.a = a2;
				explosionRenderer.material.color = color2;
				float num18 = explosion.localPosition.y + Time.deltaTime;
				Vector3 localPosition5 = explosion.localPosition;
				localPosition5.y = num18;
				explosion.localPosition = localPosition5;
			}
		}
	}

	/// <summary>
	/// Supplies input while autoPilot is set, in three cases. The intro walks the player to x 0.7.
	/// Phase 1 walks past the level end until the wiper finishes, then opens the store. Phase 3
	/// walks out of the store while the fader fades out, then builds the next level.
	/// </summary>
	public void autoPilotScript()
	{
		if (introSequence)
		{
			// Walks toward negative x until x reaches 0.7, then hands control to the player.
			if (myTransform.position.x > 0.7f)
			{
				rightButton = 1;
			}
			else
			{
				autoPilot = false;
				introSequence = false;
			}
		}
		else if (exitSequence == 1)
		{
			// Walks until two units past levelEnd, then shows the wiper.
			if (myTransform.position.x > levelEnd.position.x - 2f)
			{
				rightButton = 1;
			}
			else if (!(myTransform.position.x > levelEnd.position.x - 2f))
			{
				wiper.gameObject.active = true;
			}
			// The wiper counts as done once its local x is 0 or less; only then does the store
			// open.
			if (wiper.localPosition.x <= 0f)
			{
				exitSequence = 2;
				autoPilot = false;
				generateStore();
				levelClearTextRenderer.enabled = false;
				// Clears the street for the store: every listed zombie is destroyed and every
				// Debris-tagged object is parked at local y -10.
				GameObject[] array = zombieList;
				int num2 = 0;
				checked
				{
					int length = array.Length;
					while (num2 < length)
					{
						UnityEngine.Object.Destroy(array[num2]);
						num2++;
					}
					GameObject[] array2 = GameObject.FindGameObjectsWithTag("Debris");
					int num3 = 0;
					GameObject[] array3 = array2;
					int length2 = array3.Length;
					while (num3 < length2)
					{
						int num4 = -10;
						Vector3 localPosition = array3[num3].transform.localPosition;
						localPosition.y = num4;
						array3[num3].transform.localPosition = localPosition;
						num3++;
					}
				}
			}
		}
		else if (exitSequence == 3)
		{
			// Activates the fader once and sets it to fade out while the player walks off.
			if (!fader.active)
			{
				fader.active = true;
				Fadein fadein = (Fadein)fader.GetComponent(typeof(Fadein));
				fadein.fadeType = "out";
			}
			if (myTransform.position.x > levelEnd.position.x - 2f)
			{
				rightButton = 1;
			}
			else if (!(myTransform.position.x > levelEnd.position.x - 2f))
			{
				// Next level: progress is saved, the player is put at local x 6.09 and the camera
				// at x 0, and every House-tagged object is removed. The store is hidden, new
				// houses are built, and the intro walk restarts with a fade in.
				level = checked(level + 1);
				save();
				float num5 = 6.09f;
				Vector3 localPosition2 = myTransform.localPosition;
				localPosition2.x = num5;
				myTransform.localPosition = localPosition2;
				int num6 = 0;
				Vector3 localPosition3 = cameraTransform.localPosition;
				localPosition3.x = num6;
				cameraTransform.localPosition = localPosition3;
				GameObject[] array = GameObject.FindGameObjectsWithTag("House");
				int num7 = 0;
				GameObject[] array2 = array;
				int length = array2.Length;
				while (num7 < length)
				{
					UnityEngine.Object.Destroy(array2[num7]);
					num7 = checked(num7 + 1);
				}
				int num8 = -10;
				Vector3 localPosition4 = store.localPosition;
				localPosition4.y = num8;
				store.localPosition = localPosition4;
				levelAnnounce();
				generateLevel();
				exitSequence = 0;
				introSequence = true;
				Fadein fadein2 = (Fadein)fader.GetComponent(typeof(Fadein));
				fadein2.fadeType = "in";
				fadein2.timer = 0f;
				// Fresh random spawn delays of 3.5..6 and 5..7 seconds replace whatever was left
				// from the previous level.
				spawnCooldown = UnityEngine.Random.Range(3.5f, 6f);
				spawnCooldown2 = UnityEngine.Random.Range(5f, 7f);
			}
		}
	}

	/// <summary>
	/// Coroutine that hides the level text 4 seconds after it starts.
	/// </summary>
	public IEnumerator HideLevelAnnounce()
	{
		yield return new WaitForSeconds(4f);
		levelTextRenderer.enabled = false;
	}

	/// <summary>
	/// Coroutine that destroys the given object after tempTimer seconds; the spawners use it for
	/// the dirt effect.
	/// </summary>
	public IEnumerator destroyAfterTimer(GameObject go, float tempTimer)
	{
		yield return new WaitForSeconds(tempTimer);
		UnityEngine.Object.Destroy(go);
	}

	/// <summary>
	/// Subtracts the damage and alternates the two punch sounds with a random pitch of 0.9..1.1. If
	/// health is still above 0, it plays the hit reaction with two blood drops; otherwise it runs
	/// the death.
	/// </summary>
	public void takeDamage(int howMuchDamage)
	{
		health = checked(health - howMuchDamage);
		if (soundToggler2 == 0)
		{
			soundToggler2 = 1;
			punchSound1.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
			punchSound1.Play();
		}
		else
		{
			punchSound2.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
			punchSound2.Play();
			soundToggler2 = 0;
		}
		if (health > 0)
		{
			myAnimation[RuntimeServices.op_Addition("ping", animset)].normalizedTime = 0f;
			myAnimation.Play(RuntimeServices.op_Addition("ping", animset));
			// The loop runs twice (num 1 and 2). Each pass throws a pooled blood drop upward from
			// the player with a random tilt and size.
			int num = 1;
			checked
			{
				while (num < 3)
				{
					Transform transform = shellCasingDepot.Find(RuntimeServices.op_Addition("blood", whichBlood));
					transform.position = myTransform.position + new Vector3(UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), UnityEngine.Random.Range(0.3f, 1f), (float)0);
					float num2 = UnityEngine.Random.Range(0f, 360f);
					Vector3 localEulerAngles = transform.localEulerAngles;
					float z = num2;
					localEulerAngles.z = z;
					transform.localEulerAngles = localEulerAngles;
					float num3 = UnityEngine.Random.Range(0.6f, 1.7f);
					transform.localScale = new Vector3(num3, num3, num3);
					whichBlood = checked(whichBlood + 1);
					if (whichBlood > 15)
					{
						whichBlood = 1;
					}
					shells.Push(transform);
					shellsX.Push(UnityEngine.Random.Range((float)checked(4.2 * -1.0), 4.2f));
					shellsY.Push(UnityEngine.Random.Range(6.1f, 12.2f));
					// 777 makes the drop point along its flight path, and material code 4 leaves a
					// puddle where it lands.
					shellsSpin.Push(777);
					shellsMaterial.Push(4);
					num++;
				}
				return;
			}
		}
		// Death erases every saved PlayerPrefs key, so a later load starts from zeros. It then
		// bursts gore at head height, shows the dead texture and plays the death clip.
		PlayerPrefs.DeleteAll();
		zombieHeadshot(myTransform.position + new Vector3((float)0, 1.5f, (float)0), 0f);
		myRenderer.material.mainTexture = deadTexture;
		myAnimation.Play("death");
		playerDeathSound.Play();
	}

	/// <summary>
	/// Counts down spawnCooldown, faster while indoors. At zero, it spawns one zombie on the
	/// negative-x side (the direction of travel), rolls its stats from the level and sets the next
	/// delay.
	/// </summary>
	public void spawnZombies()
	{
		if (!indoors)
		{
			spawnCooldown -= Time.deltaTime;
		}
		else
		{
			spawnCooldown -= Time.deltaTime * hidingBonus;
		}
		if (spawnCooldown <= 0f)
		{
			// -1 selects the negative-x side; spawnZombies2 uses 1.
			int num = checked((int)Math.Round(-1.0));
			Transform transform = null;
			ZombieScript zombieScript = null;
			// If the roll is above the undergroundZombies chance, the zombie appears 4.5 units
			// away. Otherwise it appears 1.2..3.5 units away with the emerge animation and a dirt
			// effect that is destroyed after 3 seconds.
			if (!((double)UnityEngine.Random.Range(0f, 1f) <= (double)undergroundZombies))
			{
				transform = (Transform)UnityEngine.Object.Instantiate(zombiePrefab, myTransform.position + new Vector3(4.5f * (float)num, (float)checked(0.015 * -1.0), 0.17f), Quaternion.identity);
				// Scale x -1 flips this zombie; spawnZombies2 uses 1 for its side.
				float num2 = (float)checked(-1.0);
				Vector3 localScale = transform.localScale;
				localScale.x = num2;
				transform.localScale = localScale;
				zombieScript = (ZombieScript)transform.GetComponent("ZombieScript");
				zombieScript.underground = false;
			}
			else
			{
				transform = (Transform)UnityEngine.Object.Instantiate(zombiePrefab, myTransform.position + new Vector3(UnityEngine.Random.Range(1.2f, 3.5f) * (float)num, (float)checked(0.015 * -1.0), 0.17f), Quaternion.identity);
				float num3 = (float)checked(-1.0);
				Vector3 localScale2 = transform.localScale;
				localScale2.x = num3;
				transform.localScale = localScale2;
				transform.gameObject.animation.Play("emerge");
				zombieScript = (ZombieScript)transform.GetComponent("ZombieScript");
				zombieScript.underground = true;
				Transform transform2 = null;
				transform2 = (Transform)UnityEngine.Object.Instantiate(dirtPrefab, transform.position + new Vector3((float)0, (float)0, 0.07f), Quaternion.identity);
				StartCoroutine(destroyAfterTimer(transform2.gameObject, 3f));
				emergeSound.pitch = UnityEngine.Random.Range(0.9f, 1.2f);
				emergeSound.Play();
			}
			// At level 1 with the defaults, (0.8 + 0.09) times 0.8..1.2 gives a speed of about
			// 0.71 to 1.07.
			zombieScript.moveSpeed = (minSpeed + (float)level * speedIncreasePerLevel) * UnityEngine.Random.Range(1f - speedRandomRange, 1f + speedRandomRange);
			// The value base is clamped to 1..40 before the ±30% spread. Level 1 gives a base of
			// 20, so 14..26; from level 5 on, the base stays at 40.
			int num4 = Mathf.Clamp(checked(minValue + level * valueIncreasePerLevel), 1, 40);
			zombieScript.cashValue = checked(num4 + Mathf.RoundToInt(UnityEngine.Random.Range(checked((float)num4 * (float)checked(-1)) * valueRandomRange, (float)num4 * valueRandomRange)));
			float num5 = (float)minHealth + (float)level * healthIncreasePerLevel;
			// Health is the base plus a rounded random spread of ±healthRandomRange; with the
			// defaults, 10 becomes 8..12.
			zombieScript.health = checked((int)((double)num5 + Math.Round(UnityEngine.Random.Range((float)num5 * -1 * healthRandomRange, num5 * healthRandomRange))));
			// Attack adds level times 0.2, rounded by Mathf.RoundToInt. Level 1 adds 0 and level 3
			// adds 1, giving attack 6.
			zombieScript.attackPower = checked(minAttack + Mathf.RoundToInt((float)level * attackIncreasePerLevel));
			// The base delay shrinks by 0.5 seconds per level and is clamped between minSpawnDelay
			// and 12. The random part only shortens it, and the result is clamped to 0.5..10.
			// Level 1: base 9.5, delay 7.6..9.5 seconds.
			float num6 = Mathf.Clamp(maxSpawnDelay - (float)level * spawnRateIncreasePerLevel, minSpawnDelay, maxSpawnDelay + maxSpawnDelay * spawnRateRandomRange);
			spawnCooldown = Mathf.Clamp(num6 + UnityEngine.Random.Range(num6 * -1 * spawnRateRandomRange, 0f), minSpawnDelay, maxSpawnDelay);
			// Refreshing the cache lets the new zombie be hit right away.
			updateZombieList();
		}
	}

	/// <summary>
	/// Same steps as spawnZombies, but on the positive-x side behind the direction of travel. It
	/// uses spawnCooldown2 and a delay shortened by rightLeftBias.
	/// </summary>
	public void spawnZombies2()
	{
		if (!indoors)
		{
			spawnCooldown2 -= Time.deltaTime;
		}
		else
		{
			spawnCooldown2 -= Time.deltaTime * hidingBonus;
		}
		if (spawnCooldown2 <= 0f)
		{
			int num = checked((int)Math.Round(1.0));
			Transform transform = null;
			ZombieScript zombieScript = null;
			if (!((double)UnityEngine.Random.Range(0f, 1f) <= (double)undergroundZombies))
			{
				transform = (Transform)UnityEngine.Object.Instantiate(zombiePrefab, myTransform.position + new Vector3(4.5f * (float)num, (float)checked(0.015 * -1.0), 0.17f), Quaternion.identity);
				float num2 = 1f;
				Vector3 localScale = transform.localScale;
				localScale.x = num2;
				transform.localScale = localScale;
				zombieScript = (ZombieScript)transform.GetComponent("ZombieScript");
				zombieScript.underground = false;
			}
			else
			{
				transform = (Transform)UnityEngine.Object.Instantiate(zombiePrefab, myTransform.position + new Vector3(UnityEngine.Random.Range(1.2f, 3.5f) * (float)num, (float)checked(0.015 * -1.0), 0.17f), Quaternion.identity);
				float num3 = 1f;
				Vector3 localScale2 = transform.localScale;
				localScale2.x = num3;
				transform.localScale = localScale2;
				transform.gameObject.animation.Play("emerge");
				zombieScript = (ZombieScript)transform.GetComponent("ZombieScript");
				zombieScript.underground = true;
				Transform transform2 = null;
				transform2 = (Transform)UnityEngine.Object.Instantiate(dirtPrefab, transform.position + new Vector3((float)0, (float)0, 0.07f), Quaternion.identity);
				StartCoroutine(destroyAfterTimer(transform2.gameObject, 3f));
				emergeSound.pitch = UnityEngine.Random.Range(0.9f, 1.2f);
				emergeSound.Play();
			}
			zombieScript = (ZombieScript)transform.GetComponent("ZombieScript");
			zombieScript.moveSpeed = (minSpeed + (float)level * speedIncreasePerLevel) * UnityEngine.Random.Range(1f - speedRandomRange, 1f + speedRandomRange);
			int num4 = Mathf.Clamp(checked(minValue + level * valueIncreasePerLevel), 1, 40);
			zombieScript.cashValue = checked(num4 + Mathf.RoundToInt(UnityEngine.Random.Range(checked((float)num4 * (float)checked(-1)) * valueRandomRange, (float)num4 * valueRandomRange)));
			float num5 = (float)minHealth + (float)level * healthIncreasePerLevel;
			zombieScript.health = checked((int)((double)num5 + Math.Round(UnityEngine.Random.Range((float)num5 * -1 * healthRandomRange, num5 * healthRandomRange))));
			zombieScript.attackPower = checked(minAttack + Mathf.RoundToInt((float)level * attackIncreasePerLevel));
			float num6 = Mathf.Clamp(maxSpawnDelay - (float)level * spawnRateIncreasePerLevel, minSpawnDelay, maxSpawnDelay + maxSpawnDelay * spawnRateRandomRange);
			// At level 1, 7.6..9.5 seconds times 0.65 gives about 4.9..6.2 seconds.
			spawnCooldown2 = Mathf.Clamp((num6 + UnityEngine.Random.Range(num6 * -1 * spawnRateRandomRange, 0f)) * rightLeftBias, minSpawnDelay, maxSpawnDelay);
			updateZombieList();
		}
	}

	/// <summary>
	/// Fires one shot of the current weapon if it has ammo; otherwise it dry-fires with a 3-second
	/// lockout. Pistol, shotgun and automatic damage only the nearest zombie in front, the
	/// explosive hits every zombie in a distance band, and the sustained weapon hits all zombies
	/// within its range. Each shot sets fireCooldown, adds any casing to the debris arrays and
	/// refreshes the ammo display.
	/// </summary>
	public void fireBullet()
	{
		Transform transform = null;
		GameObject gameObject = null;
		// num holds the nearest distance found so far; its start value of 1000 acts as the maximum
		// reach.
		float num = 1000f;
		float num2 = 0f;
		ZombieScript zombieScript = null;
		int num3 = default(int);
		if (!(weapon == "pistol" && pistolAmmo > 0))
		{
			if (!(weapon == "shotgun" && shotgunAmmo > 0))
			{
				if (!(weapon == "automatic" && automaticAmmo > 0))
				{
					if (weapon == "explosive" && explosiveAmmo > 0)
					{
						explosiveAmmo = checked(explosiveAmmo - 1);
						fireCooldown = 0.55f;
						if (explosiveTier == 1)
						{
							generateExplosion(new Vector3(1.5f, 1.5f, 1.5f));
						}
						else if (explosiveTier == 2)
						{
							generateExplosion(new Vector3(2.1f, 2.1f, 2.1f));
						}
						else if (explosiveTier == 3)
						{
							generateExplosion(new Vector3(2.7f, 2.7f, 2.7f));
						}
						int num4 = 0;
						GameObject[] array = zombieList;
						checked
						{
							int length = array.Length;
							while (num4 < length)
							{
								if ((bool)(UnityEngine.Object)array[num4])
								{
									// Distance times facing is positive for zombies in front. The
									// hit band runs from 2.6 - 0.8·tier to 2.7 + 0.8·tier: tier 1
									// covers 1.8..3.5 and tier 3 covers 0.2..5.1, around the blast
									// drawn 2.7 units ahead.
									num2 = myTransform.position.x - array[num4].transform.position.x;
									if ((double)(num2 * myTransform.localScale.x) > (double)unchecked(2.6f - 0.8f * (float)explosiveTier) && (double)(num2 * myTransform.localScale.x) < (double)unchecked(2.7f + 0.8f * (float)explosiveTier))
									{
										zombieScript = (ZombieScript)array[num4].GetComponent("ZombieScript");
										zombieScript.dealDamage(RuntimeServices.UnboxInt32(explosiveDamage[checked(explosiveTier - 1)]), "explosive");
									}
								}
								num4++;
							}
							ammoDisplay();
							explosionSound.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
							explosionSound.Play();
						}
					}
					else if (weapon == "sustained" && sustainedAmmo > 0)
					{
						// Sustained: one unit of ammo per 0.1-second tick. The tier picks the
						// range, the damage and the damage type (chainsaw, fire or laser) passed
						// to each zombie.
						sustainedAmmo = checked(sustainedAmmo - 1);
						fireCooldown = 0.1f;
						float num5 = RuntimeServices.UnboxSingle(sustainedRange[checked(sustainedTier - 1)]);
						string damageType = null;
						if (sustainedTier == 1)
						{
							damageType = "chainsaw";
						}
						else if (sustainedTier == 2)
						{
							damageType = "fire";
						}
						else if (sustainedTier == 3)
						{
							damageType = "laser";
						}
						int num6 = 0;
						GameObject[] array2 = zombieList;
						checked
						{
							int length2 = array2.Length;
							while (num6 < length2)
							{
								if ((bool)(UnityEngine.Object)array2[num6])
								{
									num2 = myTransform.position.x - array2[num6].transform.position.x;
									// Hits every zombie in front that is closer than the tier
									// range of 1, 2.5 or 4.5 units.
									if ((double)(num2 * myTransform.localScale.x) > 0.0 && (double)(num2 * myTransform.localScale.x) < (double)num5)
									{
										zombieScript = (ZombieScript)array2[num6].GetComponent("ZombieScript");
										zombieScript.dealDamage(RuntimeServices.UnboxInt32(sustainedDamage[checked(sustainedTier - 1)]), damageType);
										if (damageType == "chainsaw")
										{
											chainsawingSomething = true;
										}
									}
								}
								num6++;
							}
							// Tier 3 moves the laser beam to the muzzle reference and faces it the
							// same way as the player. A beam that is already playing is rewound to
							// 0.1 instead of restarted, so it stays visible while fire is held.
							if (sustainedTier == 3)
							{
								laserRoot.position = shellReference.position;
								float x = myTransform.localScale.x;
								Vector3 localScale = laserRoot.localScale;
								localScale.x = x;
								laserRoot.localScale = localScale;
								if (laserAnimation["laser"].enabled)
								{
									laserAnimation["laser"].normalizedTime = 0.1f;
								}
								else
								{
									laserAnimation.Play();
								}
							}
							ammoDisplay();
							if (sustainedTier == 1)
							{
								chainsawSound.volume = UnityEngine.Random.Range(0.6f, 0.8f);
								chainsawSound.pitch = UnityEngine.Random.Range(1f, 1.1f);
								chainsawSound.Play();
							}
							else if (sustainedTier == 2)
							{
								// The flamer and laser start their loop and burst sounds only when
								// the loop is not already playing. Update stops the loop when fire
								// is released.
								if (!flamerLoopSound.isPlaying)
								{
									flamerLoopSound.Play();
									flamerBurstSound.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
									flamerBurstSound.Play();
								}
							}
							else if (sustainedTier == 3 && !laserLoopSound.isPlaying)
							{
								laserLoopSound.Play();
								laserBurstSound.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
								laserBurstSound.Play();
							}
						}
					}
					else
					{
						// Empty weapon: a click sound, a 3-second lockout and disabled fire
						// animations.
						fireCooldown = 3f;
						dryFireSound.Play();
						myAnimation[RuntimeServices.op_Addition("fire", animset)].enabled = false;
						myAnimation[RuntimeServices.op_Addition("runningfire", animset)].enabled = false;
					}
				}
				else
				{
					// Automatic: the cooldown comes from automaticROF. Tier 1 ejects its casing
					// where the pistol does; higher tiers eject from further forward.
					automaticAmmo = checked(automaticAmmo - 1);
					fireCooldown = RuntimeServices.UnboxSingle(automaticROF[checked(automaticTier - 1)]);
					transform = shellCasingDepot.Find(RuntimeServices.op_Addition("shell", whichShell));
					if (automaticTier == 1)
					{
						transform.position = shellReference.position + new Vector3(0.3f * myTransform.localScale.x, 0.18f, checked((float)(0.10 * -1.0)));
					}
					else
					{
						transform.position = shellReference.position + new Vector3(0.9f * myTransform.localScale.x, 0f, 0.1f);
					}
					transform.rotation = Quaternion.identity;
					whichShell = checked(whichShell + 1);
					if (whichShell > 18)
					{
						whichShell = 1;
					}
					shells.Push(transform);
					// Casings fly backward relative to the facing (the sign comes from
					// localScale.x) and spin the opposite way.
					shellsX.Push(UnityEngine.Random.Range(1.7f, 3.7f) * myTransform.localScale.x);
					shellsY.Push(UnityEngine.Random.Range(5.1f, 7.2f));
					shellsSpin.Push(checked(UnityEngine.Random.Range((float)checked(1.7 * -1.0), (float)checked(5.1 * -1.0)) * myTransform.localScale.x));
					shellsMaterial.Push(1);
					int num7 = 0;
					GameObject[] array3 = zombieList;
					checked
					{
						int length3 = array3.Length;
						while (num7 < length3)
						{
							if ((bool)(UnityEngine.Object)array3[num7])
							{
								// Keeps the closest zombie in front. For example, zombies 1.5 and
								// 3 units ahead leave num at 1.5, and only that zombie is damaged.
								num2 = myTransform.position.x - array3[num7].transform.position.x;
								if (num2 * myTransform.localScale.x > 0f && num2 * myTransform.localScale.x < num)
								{
									gameObject = array3[num7];
									num = Mathf.Abs(num2);
								}
							}
							num7++;
						}
						if ((bool)(UnityEngine.Object)gameObject)
						{
							zombieScript = (ZombieScript)gameObject.GetComponent("ZombieScript");
							zombieScript.dealDamage(RuntimeServices.UnboxInt32(automaticDamage[checked(automaticTier - 1)]), "soft");
						}
						ammoDisplay();
						// Tier 3 uses the minigun sound; lower tiers alternate two sounds through
						// soundToggler.
						if (automaticTier == 3)
						{
							minigun1Sound.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
							minigun1Sound.Play();
						}
						else if (soundToggler == 0)
						{
							automatic1Sound.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
							automatic1Sound.Play();
							soundToggler = 1;
						}
						else
						{
							automatic1bSound.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
							automatic1bSound.Play();
							soundToggler = 0;
						}
					}
				}
			}
			else
			{
				// Shotgun: a 0.4-second cooldown and a shell taken from a pool of two.
				shotgunAmmo = checked(shotgunAmmo - 1);
				fireCooldown = 0.4f;
				transform = shellCasingDepot.Find(RuntimeServices.op_Addition("shotty", whichShotty));
				transform.position = shellReference.position + new Vector3(0.8f * myTransform.localScale.x, 0.18f, 0.1f);
				transform.rotation = Quaternion.identity;
				whichShotty = checked(whichShotty + 1);
				if (whichShotty > 2)
				{
					whichShotty = 1;
				}
				shells.Push(transform);
				shellsX.Push(UnityEngine.Random.Range(1.7f, 3.7f) * myTransform.localScale.x);
				shellsY.Push(UnityEngine.Random.Range(6.1f, 8.2f));
				shellsSpin.Push(checked(UnityEngine.Random.Range((float)checked(3.7 * -1.0), (float)checked(5.1 * -1.0)) * myTransform.localScale.x));
				shellsMaterial.Push(1);
				int num8 = 0;
				GameObject[] array4 = zombieList;
				checked
				{
					int length4 = array4.Length;
					while (num8 < length4)
					{
						if ((bool)(UnityEngine.Object)array4[num8])
						{
							num2 = myTransform.position.x - array4[num8].transform.position.x;
							if (num2 * myTransform.localScale.x > 0f && num2 * myTransform.localScale.x < num)
							{
								gameObject = array4[num8];
								num = Mathf.Abs(num2);
							}
						}
						num8++;
					}
					if ((bool)(UnityEngine.Object)gameObject)
					{
						// Damage falls with distance: five times the tier damage minus
						// round(distance × 5), clamped to 1..100. Tier 1 (3) at 1 unit gives 15 -
						// 5 = 10; at 3 units or more it bottoms out at 1.
						num3 = RuntimeServices.UnboxInt32(shotgunDamage[checked(shotgunTier - 1)]);
						zombieScript = (ZombieScript)gameObject.GetComponent("ZombieScript");
						zombieScript.dealDamage(Mathf.Clamp(checked(num3 + num3 * 4 - Mathf.RoundToInt(num * 5f)), 1, 100), "soft");
					}
					ammoDisplay();
					if (UnityEngine.Random.Range(0, 2) == 0)
					{
						shotgun1Sound.Play();
					}
					else
					{
						shotgun2Sound.Play();
					}
				}
			}
		}
		else
		{
			// Pistol: a 0.18-second cooldown. The nearest zombie in front takes the tier damage of
			// 1, 3 or 5.
			pistolAmmo = checked(pistolAmmo - 1);
			fireCooldown = 0.18f;
			transform = shellCasingDepot.Find(RuntimeServices.op_Addition("shell", whichShell));
			transform.position = shellReference.position + new Vector3(0.3f * myTransform.localScale.x, 0.18f, checked((float)(0.10 * -1.0)));
			transform.rotation = Quaternion.identity;
			whichShell = checked(whichShell + 1);
			if (whichShell > 18)
			{
				whichShell = 1;
			}
			shells.Push(transform);
			shellsX.Push(UnityEngine.Random.Range(1.7f, 3.7f) * myTransform.localScale.x);
			shellsY.Push(UnityEngine.Random.Range(5.1f, 7.2f));
			shellsSpin.Push(checked(UnityEngine.Random.Range((float)checked(1.7 * -1.0), (float)checked(5.1 * -1.0)) * myTransform.localScale.x));
			shellsMaterial.Push(1);
			int num9 = 0;
			GameObject[] array5 = zombieList;
			checked
			{
				int length5 = array5.Length;
				while (num9 < length5)
				{
					if ((bool)(UnityEngine.Object)array5[num9])
					{
						num2 = myTransform.position.x - array5[num9].transform.position.x;
						if (num2 * myTransform.localScale.x > 0f && num2 * myTransform.localScale.x < num)
						{
							gameObject = array5[num9];
							num = Mathf.Abs(num2);
						}
					}
					num9++;
				}
				if ((bool)(UnityEngine.Object)gameObject)
				{
					zombieScript = (ZombieScript)gameObject.GetComponent("ZombieScript");
					zombieScript.dealDamage(RuntimeServices.UnboxInt32(pistolDamage[checked(pistolTier - 1)]), "soft");
				}
				ammoDisplay();
				// Tier 3 uses its own pair of sounds; every tier alternates its pair through
				// soundToggler.
				if (pistolTier == 3)
				{
					if (soundToggler == 0)
					{
						handgun2aSound.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
						handgun2aSound.Play();
						soundToggler = 1;
					}
					else
					{
						handgun2bSound.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
						handgun2bSound.Play();
						soundToggler = 0;
					}
				}
				else if (soundToggler == 0)
				{
					handgun1Sound.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
					handgun1Sound.Play();
					soundToggler = 1;
				}
				else
				{
					handgun1bSound.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
					handgun1bSound.Play();
					soundToggler = 0;
				}
			}
		}
	}

	/// <summary>
	/// Moves every piece in the debris arrays. It applies the piece's velocity, spins or orients
	/// it, and pulls its vertical speed down by 35 per second. When a piece reaches y 0.08, it
	/// handles the landing according to the material code.
	/// </summary>
	public void animateParticles()
	{
		Transform transform = null;
		float num = default(float);
		float num2 = default(float);
		float num3 = default(float);
		int num4 = default(int);
		Transform transform2 = null;
		checked
		{
			for (int i = 0; i < shells.length; i++)
			{
				num4 = RuntimeServices.UnboxInt32(shellsMaterial[i]);
				// Entries with code 6 are left untouched.
				if (num4 == 6)
				{
					continue;
				}
				transform = (Transform)shells[i];
				num = RuntimeServices.UnboxSingle(shellsX[i]);
				num2 = RuntimeServices.UnboxSingle(shellsY[i]);
				num3 = RuntimeServices.UnboxSingle(shellsSpin[i]);
				transform.Translate(num * Time.deltaTime, num2 * Time.deltaTime, 0f, Space.World);
				// 777 is the marker for pointing the piece along its path.
				if (num3 != 777f)
				{
					transform.Rotate(0f, 0f, num3 * 360f * Time.deltaTime);
				}
				else
				{
					float num6;
					float num7;
					// The angle follows the vertical speed. Moving toward +x, a speed of 10 gives
					// 360° and -10 gives 180°; moving toward -x, 10 gives 0° and -10 gives 180°.
					if (num > 0f)
					{
						num6 = Mathf.Clamp(num2 + 10f, 0f, 20f) / 2f;
						num7 = num6 * 18f + 180f;
						Vector3 localEulerAngles = transform.localEulerAngles;
						float z = num7;
						localEulerAngles.z = z;
						transform.localEulerAngles = localEulerAngles;
					}
					else
					{
						num6 = Mathf.Clamp(num2 - 10f, -20f, 0f) / 2f;
						float num8 = num6 * -18f;
						Vector3 localEulerAngles2 = transform.localEulerAngles;
						float z2 = num8;
						localEulerAngles2.z = z2;
						transform.localEulerAngles = localEulerAngles2;
					}
				}
				// Gravity: the vertical speed drops by 35 units per second, starting from the
				// speed read before this frame's move.
				shellsY[i] = num2 - 35f * Time.deltaTime;
				switch (num4)
				{
				// Casings: landing at less than 8 units per second downward ends the flight and
				// parks the casing at y -5. A faster landing bounces it at half speed; for
				// example, -12 becomes 6.
				case 1:
					if (!(transform.position.y > 0.08f) && !(num2 < (float)checked(8.0 * -1.0)))
					{
						float num11 = -5f;
						Vector3 position5 = transform.position;
						position5.y = num11;
						transform.position = position5;
						shells.RemoveAt(i);
						shellsX.RemoveAt(i);
						shellsY.RemoveAt(i);
						shellsSpin.RemoveAt(i);
						shellsMaterial.RemoveAt(i);
					}
					else if (!(transform.position.y > 0.08f))
					{
						float num14 = 0.08f;
						Vector3 position6 = transform.position;
						position6.y = num14;
						transform.position = position6;
						shellsY[i] = num2 * (float)checked(0.5 * -1.0);
					}
					break;
				// Meat pieces leave a pooled meat pile where they land, set slightly below ground
				// and pushed 0.1 along z. The piece is then parked at y -5 and removed from all
				// five arrays.
				case 2:
					if (!(transform.position.y > 0.08f))
					{
						transform2 = shellCasingDepot.Find(RuntimeServices.op_Addition("pile", whichMeatPile));
						transform2.position = transform.position;
						float num17 = (float)checked(0.02 * -1.0);
						Vector3 position7 = transform2.position;
						position7.y = num17;
						transform2.position = position7;
						float num18 = transform2.position.z + 0.1f;
						Vector3 position8 = transform2.position;
						position8.z = num18;
						transform2.position = position8;
						transform2.rotation = Quaternion.identity;
						whichMeatPile = checked(whichMeatPile + 1);
						if (whichMeatPile > 5)
						{
							whichMeatPile = 1;
						}
						float num19 = -5f;
						Vector3 position9 = transform.position;
						position9.y = num19;
						transform.position = position9;
						shells.RemoveAt(i);
						shellsX.RemoveAt(i);
						shellsY.RemoveAt(i);
						shellsSpin.RemoveAt(i);
						shellsMaterial.RemoveAt(i);
						continue;
					}
					break;
				// Limbs leave a bone pile the same way.
				case 3:
					if (!(transform.position.y > 0.08f))
					{
						transform2 = shellCasingDepot.Find(RuntimeServices.op_Addition("bonepile", whichBonepile));
						transform2.position = transform.position;
						float num20 = (float)checked(0.02 * -1.0);
						Vector3 position10 = transform2.position;
						position10.y = num20;
						transform2.position = position10;
						float num21 = transform2.position.z + 0.1f;
						Vector3 position11 = transform2.position;
						position11.z = num21;
						transform2.position = position11;
						transform2.rotation = Quaternion.identity;
						whichBonepile = checked(whichBonepile + 1);
						if (whichBonepile > 5)
						{
							whichBonepile = 1;
						}
						float num22 = -5f;
						Vector3 position12 = transform.position;
						position12.y = num22;
						transform.position = position12;
						shells.RemoveAt(i);
						shellsX.RemoveAt(i);
						shellsY.RemoveAt(i);
						shellsSpin.RemoveAt(i);
						shellsMaterial.RemoveAt(i);
						continue;
					}
					break;
				// Blood drops leave a puddle, taken from a pool of 15.
				case 4:
					if (!(transform.position.y > 0.08f))
					{
						transform2 = shellCasingDepot.Find(RuntimeServices.op_Addition("puddle", whichPuddle));
						transform2.position = transform.position;
						float num23 = (float)checked(0.02 * -1.0);
						Vector3 position13 = transform2.position;
						position13.y = num23;
						transform2.position = position13;
						float num24 = transform2.position.z + 0.1f;
						Vector3 position14 = transform2.position;
						position14.z = num24;
						transform2.position = position14;
						transform2.rotation = Quaternion.identity;
						whichPuddle = checked(whichPuddle + 1);
						if (whichPuddle > 15)
						{
							whichPuddle = 1;
						}
						float num25 = -5f;
						Vector3 position15 = transform.position;
						position15.y = num25;
						transform.position = position15;
						shells.RemoveAt(i);
						shellsX.RemoveAt(i);
						shellsY.RemoveAt(i);
						shellsSpin.RemoveAt(i);
						shellsMaterial.RemoveAt(i);
						continue;
					}
					break;
				// Spleens simply vanish on landing.
				case 5:
					if (!(transform.position.y > 0.08f))
					{
						float num26 = -5f;
						Vector3 position16 = transform.position;
						position16.y = num26;
						transform.position = position16;
						shells.RemoveAt(i);
						shellsX.RemoveAt(i);
						shellsY.RemoveAt(i);
						shellsSpin.RemoveAt(i);
						shellsMaterial.RemoveAt(i);
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// Eases the camera toward a target each frame at rate 5.5. Outdoors the target is 0.7 units
	/// ahead of the player in the facing direction at a fixed height, clamped to stay 3 units
	/// inside levelStart and levelEnd. Indoors the target is the door at height 1.1.
	/// </summary>
	public void cameraAnimation()
	{
		if (!indoors)
		{
			// Facing scale x 1 (travelling toward negative x) puts the camera 0.7 units to the
			// negative-x side of the player.
			if ((double)myTransform.localScale.x == 1.0)
			{
				float x = Mathf.Lerp(cameraTransform.position.x, myTransform.position.x - 0.7f, 5.5f * Time.deltaTime);
				Vector3 position = cameraTransform.position;
				position.x = x;
				cameraTransform.position = position;
				float y = Mathf.Lerp(cameraTransform.position.y, 0.8321476f, 5.5f * Time.deltaTime);
				Vector3 position2 = cameraTransform.position;
				position2.y = y;
				cameraTransform.position = position2;
			}
			else
			{
				float x2 = Mathf.Lerp(cameraTransform.position.x, myTransform.position.x + 0.7f, 5.5f * Time.deltaTime);
				Vector3 position3 = cameraTransform.position;
				position3.x = x2;
				cameraTransform.position = position3;
				float y2 = Mathf.Lerp(cameraTransform.position.y, 0.8321476f, 5.5f * Time.deltaTime);
				Vector3 position4 = cameraTransform.position;
				position4.y = y2;
				cameraTransform.position = position4;
			}
			// The clamp keeps the view between levelEnd + 3 and levelStart - 3.
			if (cameraTransform.position.x > levelStart.position.x - 3f)
			{
				float x3 = levelStart.position.x - 3f;
				Vector3 position5 = cameraTransform.position;
				position5.x = x3;
				cameraTransform.position = position5;
			}
			else if (cameraTransform.position.x < levelEnd.position.x + 3f)
			{
				float x4 = levelEnd.position.x + 3f;
				Vector3 position6 = cameraTransform.position;
				position6.x = x4;
				cameraTransform.position = position6;
			}
		}
		else
		{
			float x5 = Mathf.Lerp(cameraTransform.position.x, door.position.x, 5.5f * Time.deltaTime);
			Vector3 position7 = cameraTransform.position;
			position7.x = x5;
			cameraTransform.position = position7;
			float y3 = Mathf.Lerp(cameraTransform.position.y, 1.1f, 5.5f * Time.deltaTime);
			Vector3 position8 = cameraTransform.position;
			position8.y = y3;
			cameraTransform.position = position8;
		}
	}

	/// <summary>
	/// Keeps two sidewalk tiles under the camera by moving a tile 16 units whenever it drifts 8 or
	/// more units from the camera. At most one tile moves per call, and sidewalk1 is checked first.
	/// Example: with the camera at 0, sidewalk1 at -9 moves to 7.
	/// </summary>
	public void endlessSidewalk()
	{
		checked
		{
			if (!(sidewalk1.position.x - cameraTransform.position.x >= 8f))
			{
				if (sidewalk1.position.x - cameraTransform.position.x < (double)(-8))
				{
					float x = sidewalk1.position.x + 16f;
					Vector3 position = sidewalk1.position;
					position.x = x;
					sidewalk1.position = position;
				}
				else if (!(sidewalk2.position.x - cameraTransform.position.x >= 8f))
				{
					if (!((double)(sidewalk2.position.x - cameraTransform.position.x) >= -8.0))
					{
						float x2 = sidewalk2.position.x + 16f;
						Vector3 position2 = sidewalk2.position;
						position2.x = x2;
						sidewalk2.position = position2;
					}
				}
				else
				{
					float x3 = sidewalk2.position.x - 16f;
					Vector3 position3 = sidewalk2.position;
					position3.x = x3;
					sidewalk2.position = position3;
				}
			}
			else
			{
				float x4 = sidewalk1.position.x - 16f;
				Vector3 position4 = sidewalk1.position;
				position4.x = x4;
				sidewalk1.position = position4;
			}
		}
	}

	/// <summary>
	/// Plays one of two death sounds at random and throws a burst of pooled pieces from
	/// whatPosition: a brain, two spleens thrown to opposite sides, four blood drops, an organ and
	/// an eyeball. whatDirection is added to every horizontal speed to push the burst one way;
	/// takeDamage passes 0 for the player's death.
	/// </summary>
	public void zombieHeadshot(Vector3 whatPosition, float whatDirection)
	{
		if (UnityEngine.Random.Range(0, 2) == 0)
		{
			zombieDeath1Sound.Play();
		}
		else
		{
			zombieDeath2Sound.Play();
		}
		Transform transform = null;
		transform = shellCasingDepot.Find(RuntimeServices.op_Addition("brains", whichBrain));
		transform.position = whatPosition + new Vector3(UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), (float)0);
		float num = UnityEngine.Random.Range(0f, 360f);
		Vector3 localEulerAngles = transform.localEulerAngles;
		float z = num;
		localEulerAngles.z = z;
		transform.localEulerAngles = localEulerAngles;
		float num2 = UnityEngine.Random.Range(1.3f, 1.8f);
		transform.localScale = new Vector3(num2, num2, num2);
		whichBrain = checked(whichBrain + 1);
		if (whichBrain > 5)
		{
			whichBrain = 1;
		}
		shells.Push(transform);
		shellsX.Push(checked(UnityEngine.Random.Range((float)checked(2.2 * -1.0), 2.2f) + whatDirection));
		shellsY.Push(UnityEngine.Random.Range(6.1f, 11.2f));
		shellsSpin.Push(UnityEngine.Random.Range((float)checked(3.2 * -1.0), 3.3f));
		shellsMaterial.Push(2);
		transform = shellCasingDepot.Find(RuntimeServices.op_Addition("spleen", whichSpleen));
		transform.position = whatPosition + new Vector3(UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), (float)0);
		float num3 = UnityEngine.Random.Range(0f, 360f);
		Vector3 localEulerAngles2 = transform.localEulerAngles;
		float z2 = num3;
		localEulerAngles2.z = z2;
		transform.localEulerAngles = localEulerAngles2;
		float num4 = UnityEngine.Random.Range(1.1f, 1.5f);
		transform.localScale = new Vector3(num4, num4, num4);
		whichSpleen = checked(whichSpleen + 1);
		if (whichSpleen > 5)
		{
			whichSpleen = 1;
		}
		shells.Push(transform);
		shellsX.Push(checked(UnityEngine.Random.Range(0.2f, 3.2f) + whatDirection));
		shellsY.Push(UnityEngine.Random.Range(4.1f, 7.2f));
		shellsSpin.Push(checked(UnityEngine.Random.Range((float)checked(1.2 * -1.0), (float)checked(1.3 * -1.0))));
		shellsMaterial.Push(5);
		transform = shellCasingDepot.Find(RuntimeServices.op_Addition("spleen", whichSpleen));
		transform.position = whatPosition + new Vector3(UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), (float)0);
		float num5 = UnityEngine.Random.Range(0f, 360f);
		Vector3 localEulerAngles3 = transform.localEulerAngles;
		float z3 = num5;
		localEulerAngles3.z = z3;
		transform.localEulerAngles = localEulerAngles3;
		float num6 = UnityEngine.Random.Range(1.1f, 1.5f);
		transform.localScale = new Vector3(num6, num6, num6);
		whichSpleen = checked(whichSpleen + 1);
		if (whichSpleen > 5)
		{
			whichSpleen = 1;
		}
		shells.Push(transform);
		shellsX.Push(checked(UnityEngine.Random.Range((float)checked(3.2 * -1.0), (float)checked(0.2 * -1.0)) + whatDirection));
		shellsY.Push(UnityEngine.Random.Range(4.1f, 7.2f));
		shellsSpin.Push(checked(UnityEngine.Random.Range((float)checked(1.2 * -1.0), (float)checked(1.3 * -1.0))));
		shellsMaterial.Push(5);
		// The do-while loop runs four times, for num7 from 1 to 4.
		int num7 = 1;
		do
		{
			transform = shellCasingDepot.Find(RuntimeServices.op_Addition("blood", whichBlood));
			transform.position = whatPosition + new Vector3(UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), (float)0);
			float num8 = UnityEngine.Random.Range(0f, 360f);
			Vector3 localEulerAngles4 = transform.localEulerAngles;
			float z4 = num8;
			localEulerAngles4.z = z4;
			transform.localEulerAngles = localEulerAngles4;
			float num9 = UnityEngine.Random.Range(0.6f, 1.7f);
			transform.localScale = new Vector3(num9, num9, num9);
			whichBlood = checked(whichBlood + 1);
			if (whichBlood > 15)
			{
				whichBlood = 1;
			}
			shells.Push(transform);
			shellsX.Push(checked(UnityEngine.Random.Range((float)checked(4.2 * -1.0), 4.2f) + whatDirection));
			shellsY.Push(UnityEngine.Random.Range(6.1f, 12.2f));
			shellsSpin.Push(777);
			shellsMaterial.Push(4);
			num7 = checked(num7 + 1);
		}
		while (num7 < 5);
		transform = shellCasingDepot.Find(RuntimeServices.op_Addition("organ", whichOrgan));
		transform.position = whatPosition + new Vector3(UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), (float)0);
		float num10 = UnityEngine.Random.Range(0f, 360f);
		Vector3 localEulerAngles5 = transform.localEulerAngles;
		float z5 = num10;
		localEulerAngles5.z = z5;
		transform.localEulerAngles = localEulerAngles5;
		float num11 = UnityEngine.Random.Range(1f, 1.3f);
		transform.localScale = new Vector3(num11, num11, num11);
		whichOrgan = checked(whichOrgan + 1);
		if (whichOrgan > 5)
		{
			whichOrgan = 1;
		}
		shells.Push(transform);
		shellsX.Push(checked(UnityEngine.Random.Range((float)checked(4.2 * -1.0), 4.2f) + whatDirection));
		shellsY.Push(UnityEngine.Random.Range(8.1f, 10.2f));
		shellsSpin.Push(checked(UnityEngine.Random.Range((float)checked(3.2 * -1.0), (float)checked(1.3 * -1.0))));
		shellsMaterial.Push(2);
		transform = shellCasingDepot.Find(RuntimeServices.op_Addition("eyeball", whichEyeball));
		transform.position = whatPosition + new Vector3(UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), (float)0);
		float num12 = UnityEngine.Random.Range(0f, 360f);
		Vector3 localEulerAngles6 = transform.localEulerAngles;
		float z6 = num12;
		localEulerAngles6.z = z6;
		transform.localEulerAngles = localEulerAngles6;
		// Range(1.7, 1.7) always yields 1.7.
		float num13 = UnityEngine.Random.Range(1.7f, 1.7f);
		transform.localScale = new Vector3(num13, num13, num13);
		whichEyeball = checked(whichEyeball + 1);
		if (whichEyeball > 5)
		{
			whichEyeball = 1;
		}
		shells.Push(transform);
		shellsX.Push(checked(UnityEngine.Random.Range((float)checked(4.2 * -1.0), 4.2f) + whatDirection));
		shellsY.Push(UnityEngine.Random.Range(8.1f, 10.2f));
		shellsSpin.Push(checked(UnityEngine.Random.Range((float)checked(3.2 * -1.0), (float)checked(1.3 * -1.0))));
		shellsMaterial.Push(2);
	}

	/// <summary>
	/// A larger, silent burst with higher launch speeds: a brain, an eyeball, two spleens, four
	/// blood drops, three organs, and one limb that lands as a bone pile.
	/// </summary>
	public void goreBomb(Vector3 whatPosition, float whatDirection)
	{
		Transform transform = null;
		transform = shellCasingDepot.Find(RuntimeServices.op_Addition("brains", whichBrain));
		transform.position = whatPosition + new Vector3(UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), (float)0);
		float num = UnityEngine.Random.Range(0f, 360f);
		Vector3 localEulerAngles = transform.localEulerAngles;
		float z = num;
		localEulerAngles.z = z;
		transform.localEulerAngles = localEulerAngles;
		float num2 = UnityEngine.Random.Range(1.3f, 1.4f);
		transform.localScale = new Vector3(num2, num2, num2);
		whichBrain = checked(whichBrain + 1);
		if (whichBrain > 5)
		{
			whichBrain = 1;
		}
		shells.Push(transform);
		shellsX.Push(checked(UnityEngine.Random.Range((float)checked(2.2 * -1.0), 2.2f) + whatDirection));
		shellsY.Push(UnityEngine.Random.Range(6.1f, 17.2f));
		shellsSpin.Push(UnityEngine.Random.Range((float)checked(3.2 * -1.0), 3.3f));
		shellsMaterial.Push(2);
		transform = shellCasingDepot.Find(RuntimeServices.op_Addition("eyeball", whichEyeball));
		transform.position = whatPosition + new Vector3(UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), (float)0);
		float num3 = UnityEngine.Random.Range(0f, 360f);
		Vector3 localEulerAngles2 = transform.localEulerAngles;
		float z2 = num3;
		localEulerAngles2.z = z2;
		transform.localEulerAngles = localEulerAngles2;
		float num4 = UnityEngine.Random.Range(1.7f, 1.7f);
		transform.localScale = new Vector3(num4, num4, num4);
		whichEyeball = checked(whichEyeball + 1);
		if (whichEyeball > 5)
		{
			whichEyeball = 1;
		}
		shells.Push(transform);
		shellsX.Push(checked(UnityEngine.Random.Range((float)checked(4.2 * -1.0), 4.2f) + whatDirection));
		shellsY.Push(UnityEngine.Random.Range(8.1f, 16.2f));
		shellsSpin.Push(checked(UnityEngine.Random.Range((float)checked(3.2 * -1.0), (float)checked(1.3 * -1.0))));
		shellsMaterial.Push(2);
		transform = shellCasingDepot.Find(RuntimeServices.op_Addition("spleen", whichSpleen));
		transform.position = whatPosition + new Vector3(UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), (float)0);
		float num5 = UnityEngine.Random.Range(0f, 360f);
		Vector3 localEulerAngles3 = transform.localEulerAngles;
		float z3 = num5;
		localEulerAngles3.z = z3;
		transform.localEulerAngles = localEulerAngles3;
		float num6 = UnityEngine.Random.Range(1.1f, 1.5f);
		transform.localScale = new Vector3(num6, num6, num6);
		whichSpleen = checked(whichSpleen + 1);
		if (whichSpleen > 5)
		{
			whichSpleen = 1;
		}
		shells.Push(transform);
		shellsX.Push(checked(UnityEngine.Random.Range(0.2f, 3.2f) + whatDirection));
		shellsY.Push(UnityEngine.Random.Range(4.1f, 16.2f));
		shellsSpin.Push(checked(UnityEngine.Random.Range((float)checked(1.2 * -1.0), (float)checked(1.3 * -1.0))));
		shellsMaterial.Push(5);
		transform = shellCasingDepot.Find(RuntimeServices.op_Addition("spleen", whichSpleen));
		transform.position = whatPosition + new Vector3(UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), (float)0);
		float num7 = UnityEngine.Random.Range(0f, 360f);
		Vector3 localEulerAngles4 = transform.localEulerAngles;
		float z4 = num7;
		localEulerAngles4.z = z4;
		transform.localEulerAngles = localEulerAngles4;
		float num8 = UnityEngine.Random.Range(1.1f, 1.4f);
		transform.localScale = new Vector3(num8, num8, num8);
		whichSpleen = checked(whichSpleen + 1);
		if (whichSpleen > 5)
		{
			whichSpleen = 1;
		}
		shells.Push(transform);
		shellsX.Push(checked(UnityEngine.Random.Range((float)checked(3.2 * -1.0), (float)checked(0.2 * -1.0)) + whatDirection));
		shellsY.Push(UnityEngine.Random.Range(4.1f, 12.2f));
		shellsSpin.Push(checked(UnityEngine.Random.Range((float)checked(1.2 * -1.0), (float)checked(1.3 * -1.0))));
		shellsMaterial.Push(5);
		int num9 = 1;
		checked
		{
			do
			{
				transform = shellCasingDepot.Find(RuntimeServices.op_Addition("blood", whichBlood));
				transform.position = whatPosition + new Vector3(UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), (float)0);
				float num10 = UnityEngine.Random.Range(0f, 360f);
				Vector3 localEulerAngles5 = transform.localEulerAngles;
				float z5 = num10;
				localEulerAngles5.z = z5;
				transform.localEulerAngles = localEulerAngles5;
				float num11 = UnityEngine.Random.Range(0.8f, 1.9f);
				transform.localScale = new Vector3(num11, num11, num11);
				whichBlood = checked(whichBlood + 1);
				if (whichBlood > 15)
				{
					whichBlood = 1;
				}
				shells.Push(transform);
				shellsX.Push(checked(UnityEngine.Random.Range((float)checked(4.2 * -1.0), 4.2f) + whatDirection));
				shellsY.Push(UnityEngine.Random.Range(6.1f, 16.2f));
				shellsSpin.Push(777);
				shellsMaterial.Push(4);
				num9 = checked(num9 + 1);
			}
			while (num9 < 5);
			num9 = 1;
			while (num9 < 4)
			{
				transform = shellCasingDepot.Find(RuntimeServices.op_Addition("organ", whichOrgan));
				transform.position = whatPosition + new Vector3(UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), (float)0);
				float num12 = UnityEngine.Random.Range(0f, 360f);
				Vector3 localEulerAngles6 = transform.localEulerAngles;
				float z6 = num12;
				localEulerAngles6.z = z6;
				transform.localEulerAngles = localEulerAngles6;
				float num13 = UnityEngine.Random.Range(1.4f, 1.9f);
				transform.localScale = new Vector3(num13, num13, num13);
				whichOrgan = checked(whichOrgan + 1);
				if (whichOrgan > 5)
				{
					whichOrgan = 1;
				}
				shells.Push(transform);
				shellsX.Push(checked(UnityEngine.Random.Range((float)checked(4.2 * -1.0), 4.2f) + whatDirection));
				shellsY.Push(UnityEngine.Random.Range(8.1f, 15.2f));
				shellsSpin.Push(checked(UnityEngine.Random.Range((float)checked(3.2 * -1.0), (float)checked(1.3 * -1.0))));
				shellsMaterial.Push(2);
				num9 = checked(num9 + 1);
			}
			num9 = 1;
			while (num9 < 2)
			{
				transform = shellCasingDepot.Find(RuntimeServices.op_Addition("limb", whichLimb));
				transform.position = whatPosition + new Vector3(UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), UnityEngine.Random.Range((float)checked(0.10 * -1.0), 0.1f), (float)0);
				float num14 = UnityEngine.Random.Range(0f, 360f);
				Vector3 localEulerAngles7 = transform.localEulerAngles;
				float z7 = num14;
				localEulerAngles7.z = z7;
				transform.localEulerAngles = localEulerAngles7;
				float num15 = UnityEngine.Random.Range(1f, 1.3f);
				transform.localScale = new Vector3(num15, num15, num15);
				whichLimb = checked(whichLimb + 1);
				if (whichLimb > 5)
				{
					whichLimb = 1;
				}
				shells.Push(transform);
				shellsX.Push(checked(UnityEngine.Random.Range((float)checked(4.2 * -1.0), 4.2f) + whatDirection));
				shellsY.Push(UnityEngine.Random.Range(8.1f, 15.2f));
				shellsSpin.Push(checked(UnityEngine.Random.Range((float)checked(3.2 * -1.0), (float)checked(1.3 * -1.0))));
				shellsMaterial.Push(3);
				num9 = checked(num9 + 1);
			}
		}
	}

	/// <summary>
	/// A low, wide spread for a chainsaw kill. Pieces start within ±0.2 in x and ±0.4 in y of
	/// whatPosition and rise at only 1.1..8.2. It throws a brain, an eyeball, two spleens, three
	/// blood drops, two organs and one limb.
	/// </summary>
	public void chainsawDeath(Vector3 whatPosition, float whatDirection)
	{
		Transform transform = null;
		transform = shellCasingDepot.Find(RuntimeServices.op_Addition("brains", whichBrain));
		transform.position = whatPosition + new Vector3(UnityEngine.Random.Range((float)checked(0.20 * -1.0), 0.2f), UnityEngine.Random.Range((float)checked(0.40 * -1.0), 0.4f), (float)0);
		float num = UnityEngine.Random.Range(0f, 360f);
		Vector3 localEulerAngles = transform.localEulerAngles;
		float z = num;
		localEulerAngles.z = z;
		transform.localEulerAngles = localEulerAngles;
		float num2 = UnityEngine.Random.Range(1.3f, 1.4f);
		transform.localScale = new Vector3(num2, num2, num2);
		whichBrain = checked(whichBrain + 1);
		if (whichBrain > 5)
		{
			whichBrain = 1;
		}
		shells.Push(transform);
		shellsX.Push(checked(UnityEngine.Random.Range((float)checked(2.2 * -1.0), 2.2f) + whatDirection));
		shellsY.Push(UnityEngine.Random.Range(1.1f, 8.2f));
		shellsSpin.Push(UnityEngine.Random.Range((float)checked(3.2 * -1.0), 3.3f));
		shellsMaterial.Push(2);
		transform = shellCasingDepot.Find(RuntimeServices.op_Addition("eyeball", whichEyeball));
		transform.position = whatPosition + new Vector3(UnityEngine.Random.Range((float)checked(0.20 * -1.0), 0.2f), UnityEngine.Random.Range((float)checked(0.40 * -1.0), 0.4f), (float)0);
		float num3 = UnityEngine.Random.Range(0f, 360f);
		Vector3 localEulerAngles2 = transform.localEulerAngles;
		float z2 = num3;
		localEulerAngles2.z = z2;
		transform.localEulerAngles = localEulerAngles2;
		float num4 = UnityEngine.Random.Range(1.7f, 1.7f);
		transform.localScale = new Vector3(num4, num4, num4);
		whichEyeball = checked(whichEyeball + 1);
		if (whichEyeball > 5)
		{
			whichEyeball = 1;
		}
		shells.Push(transform);
		shellsX.Push(checked(UnityEngine.Random.Range((float)checked(4.2 * -1.0), 4.2f) + whatDirection));
		shellsY.Push(UnityEngine.Random.Range(1.1f, 8.2f));
		shellsSpin.Push(checked(UnityEngine.Random.Range((float)checked(3.2 * -1.0), (float)checked(1.3 * -1.0))));
		shellsMaterial.Push(2);
		transform = shellCasingDepot.Find(RuntimeServices.op_Addition("spleen", whichSpleen));
		transform.position = whatPosition + new Vector3(UnityEngine.Random.Range((float)checked(0.20 * -1.0), 0.2f), UnityEngine.Random.Range((float)checked(0.40 * -1.0), 0.4f), (float)0);
		float num5 = UnityEngine.Random.Range(0f, 360f);
		Vector3 localEulerAngles3 = transform.localEulerAngles;
		float z3 = num5;
		localEulerAngles3.z = z3;
		transform.localEulerAngles = localEulerAngles3;
		float num6 = UnityEngine.Random.Range(1.1f, 1.5f);
		transform.localScale = new Vector3(num6, num6, num6);
		whichSpleen = checked(whichSpleen + 1);
		if (whichSpleen > 5)
		{
			whichSpleen = 1;
		}
		shells.Push(transform);
		shellsX.Push(checked(UnityEngine.Random.Range(0.2f, 3.2f) + whatDirection));
		shellsY.Push(UnityEngine.Random.Range(1.1f, 8.2f));
		shellsSpin.Push(checked(UnityEngine.Random.Range((float)checked(1.2 * -1.0), (float)checked(1.3 * -1.0))));
		shellsMaterial.Push(5);
		transform = shellCasingDepot.Find(RuntimeServices.op_Addition("spleen", whichSpleen));
		transform.position = whatPosition + new Vector3(UnityEngine.Random.Range((float)checked(0.20 * -1.0), 0.2f), UnityEngine.Random.Range((float)checked(0.40 * -1.0), 0.4f), (float)0);
		float num7 = UnityEngine.Random.Range(0f, 360f);
		Vector3 localEulerAngles4 = transform.localEulerAngles;
		float z4 = num7;
		localEulerAngles4.z = z4;
		transform.localEulerAngles = localEulerAngles4;
		float num8 = UnityEngine.Random.Range(1.1f, 1.4f);
		transform.localScale = new Vector3(num8, num8, num8);
		whichSpleen = checked(whichSpleen + 1);
		if (whichSpleen > 5)
		{
			whichSpleen = 1;
		}
		shells.Push(transform);
		shellsX.Push(checked(UnityEngine.Random.Range((float)checked(3.2 * -1.0), (float)checked(0.2 * -1.0)) + whatDirection));
		shellsY.Push(UnityEngine.Random.Range(1.1f, 8.2f));
		shellsSpin.Push(checked(UnityEngine.Random.Range((float)checked(1.2 * -1.0), (float)checked(1.3 * -1.0))));
		shellsMaterial.Push(5);
		int num9 = 1;
		checked
		{
			do
			{
				transform = shellCasingDepot.Find(RuntimeServices.op_Addition("blood", whichBlood));
				transform.position = whatPosition + new Vector3(UnityEngine.Random.Range((float)checked(0.20 * -1.0), 0.2f), UnityEngine.Random.Range((float)checked(0.40 * -1.0), 0.4f), (float)0);
				float num10 = UnityEngine.Random.Range(0f, 360f);
				Vector3 localEulerAngles5 = transform.localEulerAngles;
				float z5 = num10;
				localEulerAngles5.z = z5;
				transform.localEulerAngles = localEulerAngles5;
				float num11 = UnityEngine.Random.Range(0.8f, 1.9f);
				transform.localScale = new Vector3(num11, num11, num11);
				whichBlood = checked(whichBlood + 1);
				if (whichBlood > 15)
				{
					whichBlood = 1;
				}
				shells.Push(transform);
				shellsX.Push(checked(UnityEngine.Random.Range((float)checked(4.2 * -1.0), 4.2f) + whatDirection));
				shellsY.Push(UnityEngine.Random.Range(1.1f, 8.2f));
				shellsSpin.Push(777);
				shellsMaterial.Push(4);
				num9 = checked(num9 + 1);
			}
			while (num9 < 4);
			num9 = 1;
			while (num9 < 3)
			{
				transform = shellCasingDepot.Find(RuntimeServices.op_Addition("organ", whichOrgan));
				transform.position = whatPosition + new Vector3(UnityEngine.Random.Range((float)checked(0.20 * -1.0), 0.2f), UnityEngine.Random.Range((float)checked(0.40 * -1.0), 0.4f), (float)0);
				float num12 = UnityEngine.Random.Range(0f, 360f);
				Vector3 localEulerAngles6 = transform.localEulerAngles;
				float z6 = num12;
				localEulerAngles6.z = z6;
				transform.localEulerAngles = localEulerAngles6;
				float num13 = UnityEngine.Random.Range(1.4f, 1.9f);
				transform.localScale = new Vector3(num13, num13, num13);
				whichOrgan = checked(whichOrgan + 1);
				if (whichOrgan > 5)
				{
					whichOrgan = 1;
				}
				shells.Push(transform);
				shellsX.Push(checked(UnityEngine.Random.Range((float)checked(4.2 * -1.0), 4.2f) + whatDirection));
				shellsY.Push(UnityEngine.Random.Range(1.1f, 8.2f));
				shellsSpin.Push(checked(UnityEngine.Random.Range((float)checked(3.2 * -1.0), (float)checked(1.3 * -1.0))));
				shellsMaterial.Push(2);
				num9 = checked(num9 + 1);
			}
			num9 = 1;
			while (num9 < 2)
			{
				transform = shellCasingDepot.Find(RuntimeServices.op_Addition("limb", whichLimb));
				transform.position = whatPosition + new Vector3(UnityEngine.Random.Range((float)checked(0.20 * -1.0), 0.2f), UnityEngine.Random.Range((float)checked(0.40 * -1.0), 0.4f), (float)0);
				float num14 = UnityEngine.Random.Range(0f, 360f);
				Vector3 localEulerAngles7 = transform.localEulerAngles;
				float z7 = num14;
				localEulerAngles7.z = z7;
				transform.localEulerAngles = localEulerAngles7;
				float num15 = UnityEngine.Random.Range(1f, 1.3f);
				transform.localScale = new Vector3(num15, num15, num15);
				whichLimb = checked(whichLimb + 1);
				if (whichLimb > 5)
				{
					whichLimb = 1;
				}
				shells.Push(transform);
				shellsX.Push(checked(UnityEngine.Random.Range((float)checked(4.2 * -1.0), 4.2f) + whatDirection));
				shellsY.Push(UnityEngine.Random.Range(1.1f, 8.2f));
				shellsSpin.Push(checked(UnityEngine.Random.Range((float)checked(3.2 * -1.0), (float)checked(1.3 * -1.0))));
				shellsMaterial.Push(3);
				num9 = checked(num9 + 1);
			}
		}
	}

	/// <summary>
	/// On any health change, both bars are scaled to health divided by maxHealth (75 of 100 gives
	/// 0.75) and a 0.6-second flash starts. During the flash, healthBar2 jumps between y 3.5 and
	/// 1.867 every frame; afterwards it is put back at 3.5.
	/// </summary>
	public void healthBar()
	{
		if (health != lastDisplayedHealth)
		{
			float num = health;
			float num2 = maxHealth;
			float x = num / num2;
			Vector3 localScale = healthBar1.localScale;
			localScale.x = x;
			healthBar1.localScale = localScale;
			float x2 = num / num2;
			Vector3 localScale2 = healthBar2.localScale;
			localScale2.x = x2;
			healthBar2.localScale = localScale2;
			lastDisplayedHealth = health;
			healthBarFlash = 0.6f;
		}
		if (healthBarFlash > 0f)
		{
			healthBarFlash -= Time.deltaTime;
			// The exact comparisons hold because this method writes only these two values.
			if (healthBar2.localPosition.y == 3.5f)
			{
				float num3 = 1.867f;
				Vector3 localPosition = healthBar2.localPosition;
				localPosition.y = num3;
				healthBar2.localPosition = localPosition;
			}
			else if (healthBar2.localPosition.y == 1.867f)
			{
				float num4 = 3.5f;
				Vector3 localPosition2 = healthBar2.localPosition;
				localPosition2.y = num4;
				healthBar2.localPosition = localPosition2;
			}
		}
		else if ((healthBar2.localPosition.y != 3.5f))
		{
			float num5 = 3.5f;
			Vector3 localPosition3 = healthBar2.localPosition;
			localPosition3.y = num5;
			healthBar2.localPosition = localPosition3;
		}
	}

	/// <summary>
	/// Redraws cash only when it has changed. It hides the previous digits and clamps cash itself
	/// to 0..9999. It then places one pooled digit object per character, starting from the right,
	/// and puts the dollar sign at the next marker to the left.
	/// </summary>
	public void cashDisplay()
	{
		if (cashDisplayed != cash)
		{
			checked
			{
				Array array = lastUsedDigits;
				IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);
				while (enumerator.MoveNext())
				{
					Transform transform = (Transform)enumerator.Current;
					int num = 3;
					Vector3 localPosition = transform.localPosition;
					localPosition.y = num;
					transform.localPosition = localPosition;
					UnityRuntimeServices.Update(enumerator, transform);
				}
				lastUsedDigits.Clear();
				if (cash > 9999)
				{
					// Clamping writes back into cash, so any amount above 9999 is lost, not just
					// hidden.
					cash = 9999;
				}
				else if (cash < 0)
				{
					cash = 0;
				}
				cashDisplayed = cash;
				string text = null;
				text = cash.ToString();
				for (int num3 = text.Length - 1; num3 >= 0; num3--)
				{
					// Example for 345: '5' uses cash51 at cashmarker1, '4' uses cash42 at
					// cashmarker2, '3' uses cash33 at cashmarker3, and the dollar sign goes to
					// cashmarker4. Naming by position lets the same digit appear twice, as in 11.
					Transform transform2 = UI.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("cash", text[num3]), text.Length - num3));
					transform2.position = UI.Find(RuntimeServices.op_Addition("UImarkers/cashmarker", text.Length - num3)).position;
					lastUsedDigits.Push(transform2);
				}
				dollarSign.position = UI.Find(RuntimeServices.op_Addition("UImarkers/cashmarker", text.Length + 1)).position;
			}
		}
	}

	/// <summary>
	/// Shows the current weapon's ammo and does nothing if the count is unchanged. Digits are
	/// placed from the left, named by digit and 1-based position, after clamping the shown number
	/// to 0..999; the stored ammo is not changed. It also switches the weapon icon to its empty
	/// look at 0 and back when refilled.
	/// </summary>
	public void ammoDisplay()
	{
		int num = 0;
		if (weapon == "pistol")
		{
			num = pistolAmmo;
		}
		else if (weapon == "shotgun")
		{
			num = shotgunAmmo;
		}
		else if (weapon == "automatic")
		{
			num = automaticAmmo;
		}
		else if (weapon == "explosive")
		{
			num = explosiveAmmo;
		}
		else if (weapon == "sustained")
		{
			num = sustainedAmmo;
		}
		if (ammoDisplayed == num)
		{
			return;
		}
		checked
		{
			Array array = lastUsedAmmoDigits;
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);
			while (enumerator.MoveNext())
			{
				Transform transform = (Transform)enumerator.Current;
				int num2 = 3;
				Vector3 localPosition = transform.localPosition;
				localPosition.y = num2;
				transform.localPosition = localPosition;
				UnityRuntimeServices.Update(enumerator, transform);
			}
			lastUsedAmmoDigits.Clear();
			if (num > 999)
			{
				num = 999;
			}
			else if (num < 0)
			{
				num = 0;
			}
			ammoDisplayed = num;
			string text = null;
			text = num.ToString();
			for (int num4 = text.Length - 1; num4 >= 0; num4--)
			{
				// Example for 250: '2' uses ammo21 at ammomarker1, '5' uses ammo52 at ammomarker2,
				// and '0' uses ammo03 at ammomarker3.
				Transform transform2 = UI.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("ammo", text[num4]), num4 + 1));
				transform2.position = UI.Find(RuntimeServices.op_Addition("UImarkers/ammomarker", num4 + 1)).position;
				lastUsedAmmoDigits.Push(transform2);
			}
			// Out of ammo: the second icon (weapon name plus 2) is placed over the normal icon,
			// offset 0.1 in z, and popped to 1.3. Any icon that was still popping is reset to
			// scale 1 first.
			if (num == 0 && !weaponGreyOut)
			{
				weaponGreyOut = true;
				if ((bool)(UnityEngine.Object)oversizedGunIcon)
				{
					oversizedGunIcon.localScale = new Vector3(1f, 1f, 1f);
				}
				oversizedGunIcon = UI.Find(RuntimeServices.op_Addition(weapon, "2"));
				oversizedGunIcon.position = UI.Find(RuntimeServices.op_Addition(weapon, "1")).position + new Vector3((float)0, (float)0, 0.1f);
				oversizedGunIcon.localScale = new Vector3(1.3f, 1.3f, 1.3f);
			}
			else if (num > 0 && weaponGreyOut)
			{
				weaponGreyOut = false;
				int num5 = 9;
				Vector3 localPosition2 = UI.Find(RuntimeServices.op_Addition(weapon, "2")).localPosition;
				localPosition2.x = num5;
				UI.Find(RuntimeServices.op_Addition(weapon, "2")).localPosition = localPosition2;
				oversizedGunIcon = UI.Find(RuntimeServices.op_Addition(weapon, "1"));
				oversizedGunIcon.localScale = new Vector3(1.3f, 1.3f, 1.3f);
			}
		}
	}

	/// <summary>
	/// Changes the weapon. With none, it steps pistol → shotgun → automatic → explosive → sustained
	/// → pistol, limited by weaponsOwned; a named weapon is chosen directly. It sets the texture,
	/// animset and autofire for the tier, moves the old icons to local x 9, places the new icon at
	/// the weapon marker and forces an ammo redraw.
	/// </summary>
	public void weaponSwap(string requestedWeapon)
	{
		if (flamerLoopSound.isPlaying)
		{
			flamerLoopSound.Stop();
			flamerStopSound.Play();
		}
		checked
		{
			if (weaponsOwned > 1)
			{
				fireCooldown = 0f;
				soundToggler = 0;
				int num = 9;
				Vector3 localPosition = UI.Find(RuntimeServices.op_Addition(weapon, "1")).localPosition;
				localPosition.x = num;
				UI.Find(RuntimeServices.op_Addition(weapon, "1")).localPosition = localPosition;
				int num2 = 9;
				Vector3 localPosition2 = UI.Find(RuntimeServices.op_Addition(weapon, "2")).localPosition;
				localPosition2.x = num2;
				UI.Find(RuntimeServices.op_Addition(weapon, "2")).localPosition = localPosition2;
			}
			// A named request wins whatever the current weapon is, because each test ORs it in.
			// Among shotgun tiers, only tier 3 fires automatically.
			if ((weapon == "pistol" && weaponsOwned >= 2 && requestedWeapon == "none") || requestedWeapon == "shotgun")
			{
				weapon = "shotgun";
				animset = 2;
				if (shotgunTier == 1)
				{
					myRenderer.material.mainTexture = shotgunTexture1;
					autofire = false;
				}
				else if (shotgunTier == 2)
				{
					myRenderer.material.mainTexture = shotgunTexture2;
					autofire = false;
				}
				else if (shotgunTier == 3)
				{
					myRenderer.material.mainTexture = shotgunTexture3;
					autofire = true;
				}
			}
			else if ((weapon == "shotgun" && weaponsOwned >= 3 && requestedWeapon == "none") || requestedWeapon == "automatic")
			{
				weapon = "automatic";
				autofire = true;
				if (automaticTier == 1)
				{
					animset = 1;
					myRenderer.material.mainTexture = automaticTexture1;
				}
				else if (automaticTier == 2)
				{
					animset = 2;
					myRenderer.material.mainTexture = automaticTexture2;
				}
				else if (automaticTier == 3)
				{
					animset = 3;
					myRenderer.material.mainTexture = automaticTexture3;
				}
			}
			else if ((weapon == "automatic" && weaponsOwned >= 4 && requestedWeapon == "none") || requestedWeapon == "explosive")
			{
				weapon = "explosive";
				autofire = false;
				if (explosiveTier == 1)
				{
					animset = 2;
					myRenderer.material.mainTexture = explosiveTexture1;
				}
				else if (explosiveTier == 2)
				{
					animset = 5;
					myRenderer.material.mainTexture = explosiveTexture2;
				}
				else if (explosiveTier == 3)
				{
					animset = 5;
					myRenderer.material.mainTexture = explosiveTexture3;
				}
			}
			else if ((weapon == "explosive" && weaponsOwned == 5 && requestedWeapon == "none") || requestedWeapon == "sustained")
			{
				weapon = "sustained";
				autofire = true;
				if (sustainedTier == 1)
				{
					animset = 4;
					myRenderer.material.mainTexture = sustainedTexture1;
				}
				else if (sustainedTier == 2)
				{
					animset = 6;
					myRenderer.material.mainTexture = sustainedTexture2;
				}
				else if (sustainedTier == 3)
				{
					animset = 6;
					myRenderer.material.mainTexture = sustainedTexture3;
				}
			}
			else if ((weapon == "shotgun" && weaponsOwned <= 2) || (weapon == "automatic" && weaponsOwned <= 3) || (weapon == "explosive" && weaponsOwned <= 4) || weapon == "sustained" || requestedWeapon == "pistol")
			{
				weapon = "pistol";
				autofire = false;
				animset = 1;
				if (pistolTier == 1)
				{
					myRenderer.material.mainTexture = pistolTexture1;
				}
				else if (pistolTier == 2)
				{
					myRenderer.material.mainTexture = pistolTexture2;
				}
				else if (pistolTier == 3)
				{
					myRenderer.material.mainTexture = pistolTexture3;
				}
			}
			oversizedGunIcon = UI.Find(RuntimeServices.op_Addition(weapon, "1"));
			oversizedGunIcon.position = UI.Find("UImarkers/weaponmarker").position;
			oversizedGunIcon.localScale = new Vector3(1.3f, 1.3f, 1.3f);
			// -1 makes ammoDisplay redraw even when the new weapon has the same count as the old
			// one.
			ammoDisplayed = -1;
			weaponGreyOut = false;
			ammoDisplay();
			// The new set's fire animations are disabled so that an old shot pose does not carry
			// over.
			myAnimation.Play(RuntimeServices.op_Addition("idle", animset));
			myAnimation[RuntimeServices.op_Addition("fire", animset)].enabled = false;
			myAnimation[RuntimeServices.op_Addition("runningfire", animset)].enabled = false;
			weaponSwapSound.Play();
		}
	}

	/// <summary>
	/// Rebuilds the zombie cache from every object currently tagged Zombie.
	/// </summary>
	public void updateZombieList()
	{
		zombieList = GameObject.FindGameObjectsWithTag("Zombie");
	}

	/// <summary>
	/// Grants a house's reward once, guarded by its looted flag. Cash is added and redrawn. Ammo
	/// rewards with suffix 1/2/3 add 25/50/100 for pistol, automatic and sustained, or 5/10/20 for
	/// shotgun and explosive, clamped to 999. A matching icon is spawned above the door at scale
	/// 1.4 for animateLootIcons, and the money sound plays for every reward.
	/// </summary>
	public void lootHouse(HouseScript theHouse)
	{
		if (theHouse.looted)
		{
			return;
		}
		theHouse.looted = true;
		moneySound.Play();
		checked
		{
			if (theHouse.reward == "cash")
			{
				cash += theHouse.cashValue;
				cashDisplay();
				animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconCash, door.position + new Vector3((float)0, 1.3f, (float)2), Quaternion.identity);
				animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
			}
			else if (theHouse.reward == "pistolAmmo1")
			{
				pistolAmmo += 25;
				pistolAmmo = Mathf.Clamp(pistolAmmo, 0, 999);
				// ammoDisplay only changes the screen if the current weapon's count changed.
				ammoDisplay();
				animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconPistol1, door.position + new Vector3((float)0, 1.3f, (float)2), Quaternion.identity);
				animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
			}
			else if (theHouse.reward == "pistolAmmo2")
			{
				pistolAmmo += 50;
				pistolAmmo = Mathf.Clamp(pistolAmmo, 0, 999);
				ammoDisplay();
				animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconPistol2, door.position + new Vector3((float)0, 1.3f, (float)2), Quaternion.identity);
				animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
			}
			else if (theHouse.reward == "pistolAmmo3")
			{
				pistolAmmo += 100;
				pistolAmmo = Mathf.Clamp(pistolAmmo, 0, 999);
				ammoDisplay();
				animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconPistol3, door.position + new Vector3((float)0, 1.3f, (float)2), Quaternion.identity);
				animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
			}
			else if (theHouse.reward == "shottyAmmo1")
			{
				shotgunAmmo += 5;
				shotgunAmmo = Mathf.Clamp(shotgunAmmo, 0, 999);
				ammoDisplay();
				animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconShotty1, door.position + new Vector3((float)0, 1.3f, (float)2), Quaternion.identity);
				animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
			}
			else if (theHouse.reward == "shottyAmmo2")
			{
				shotgunAmmo += 10;
				shotgunAmmo = Mathf.Clamp(shotgunAmmo, 0, 999);
				ammoDisplay();
				animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconShotty2, door.position + new Vector3((float)0, 1.3f, (float)2), Quaternion.identity);
				animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
			}
			else if (theHouse.reward == "shottyAmmo3")
			{
				shotgunAmmo += 20;
				shotgunAmmo = Mathf.Clamp(shotgunAmmo, 0, 999);
				ammoDisplay();
				animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconShotty3, door.position + new Vector3((float)0, 1.3f, (float)2), Quaternion.identity);
				animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
			}
			else if (theHouse.reward == "autoAmmo1")
			{
				automaticAmmo += 25;
				automaticAmmo = Mathf.Clamp(automaticAmmo, 0, 999);
				ammoDisplay();
				animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconAuto1, door.position + new Vector3((float)0, 1.3f, (float)2), Quaternion.identity);
				animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
			}
			else if (theHouse.reward == "autoAmmo2")
			{
				automaticAmmo += 50;
				automaticAmmo = Mathf.Clamp(automaticAmmo, 0, 999);
				ammoDisplay();
				animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconAuto2, door.position + new Vector3((float)0, 1.3f, (float)2), Quaternion.identity);
				animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
			}
			else if (theHouse.reward == "autoAmmo3")
			{
				automaticAmmo += 100;
				automaticAmmo = Mathf.Clamp(automaticAmmo, 0, 999);
				ammoDisplay();
				animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconAuto3, door.position + new Vector3((float)0, 1.3f, (float)2), Quaternion.identity);
				animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
			}
			else if (theHouse.reward == "explosiveAmmo1")
			{
				explosiveAmmo += 5;
				explosiveAmmo = Mathf.Clamp(explosiveAmmo, 0, 999);
				ammoDisplay();
				animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconExplosive1, door.position + new Vector3((float)0, 1.3f, (float)2), Quaternion.identity);
				animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
			}
			else if (theHouse.reward == "explosiveAmmo2")
			{
				explosiveAmmo += 10;
				explosiveAmmo = Mathf.Clamp(explosiveAmmo, 0, 999);
				ammoDisplay();
				animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconExplosive2, door.position + new Vector3((float)0, 1.3f, (float)2), Quaternion.identity);
				animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
			}
			else if (theHouse.reward == "explosiveAmmo3")
			{
				explosiveAmmo += 20;
				explosiveAmmo = Mathf.Clamp(explosiveAmmo, 0, 999);
				ammoDisplay();
				animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconExplosive3, door.position + new Vector3((float)0, 1.3f, (float)2), Quaternion.identity);
				animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
			}
			else if (theHouse.reward == "sustainedAmmo1")
			{
				sustainedAmmo += 25;
				sustainedAmmo = Mathf.Clamp(sustainedAmmo, 0, 999);
				ammoDisplay();
				animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconSustained1, door.position + new Vector3((float)0, 1.3f, (float)2), Quaternion.identity);
				animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
			}
			else if (theHouse.reward == "sustainedAmmo2")
			{
				sustainedAmmo += 50;
				sustainedAmmo = Mathf.Clamp(sustainedAmmo, 0, 999);
				ammoDisplay();
				animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconSustained2, door.position + new Vector3((float)0, 1.3f, (float)2), Quaternion.identity);
				animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
			}
			else if (theHouse.reward == "sustainedAmmo3")
			{
				sustainedAmmo += 100;
				sustainedAmmo = Mathf.Clamp(sustainedAmmo, 0, 999);
				ammoDisplay();
				animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconSustained3, door.position + new Vector3((float)0, 1.3f, (float)2), Quaternion.identity);
				animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
			}
		}
	}

	/// <summary>
	/// Floats the latest loot icon up at 0.4 units per second while easing its scale toward 0.9,
	/// and destroys it once its y reaches 2.5.
	/// </summary>
	public void animateLootIcons()
	{
		if ((bool)(UnityEngine.Object)animatedLootIcon)
		{
			animatedLootIcon.Translate(0f, 0.4f * Time.deltaTime, 0f, Space.World);
			animatedLootIcon.localScale = Vector3.Lerp(animatedLootIcon.localScale, new Vector3(0.9f, 0.9f, 0.9f), 8f * Time.deltaTime);
			if (!(animatedLootIcon.position.y < 2.5f))
			{
				UnityEngine.Object.Destroy(animatedLootIcon.gameObject);
			}
		}
	}

	/// <summary>
	/// Places housesPerLevel houses toward negative x, each 12..15 units beyond the previous one
	/// (the first is measured from the player). Each house gets a random prefab and a reward
	/// string. Afterwards, levelStart is set at the player and levelEnd 10 units past the last
	/// house.
	/// </summary>
	public void generateLevel()
	{
		int num = default(int);
		string text = "cash";
		int num2 = 50;
		HouseScript houseScript = null;
		int num3 = 0;
		checked
		{
			while (num3 < housesPerLevel)
			{
				// Integer Random.Range excludes its upper bound, so this picks 1..4.
				num = UnityEngine.Random.Range(1, 5);
				if (num == 1)
				{
					houseType = housePrefab1;
				}
				else if (num == 2)
				{
					houseType = housePrefab2;
				}
				else if (num == 3)
				{
					houseType = housePrefab3;
				}
				else if (num == 4)
				{
					houseType = housePrefab4;
				}
				num = UnityEngine.Random.Range(1, 101);
				// The house gives cash if a 1..100 roll is below housesWithCash minus level. At
				// level 1 the roll must be 48 or less, a 48% chance.
				if (num < housesWithCash - level)
				{
					text = "cash";
					// At level 1, (30 + 3) × 0.8..1.2 rounds to 26..40.
					num2 = Mathf.RoundToInt((float)(houseCashBaseline + level * houseCashScaling) * UnityEngine.Random.Range(1f - houseCashRandomRange, 1f + houseCashRandomRange));
				}
				else
				{
					// Otherwise the ammo kind is picked among owned weapons. A pistol pick is
					// re-rolled to another kind when a 1..25 roll is below the level, so higher
					// levels give less pistol ammo. With five weapons, the re-roll gives shotgun,
					// automatic or sustained ammo, never explosive.
					num = UnityEngine.Random.Range(1, weaponsOwned + 1);
					if (num == 1)
					{
						text = "pistolAmmo";
						num = UnityEngine.Random.Range(1, 26);
						if (num < level && weaponsOwned > 1)
						{
							num = UnityEngine.Random.Range(1, weaponsOwned);
							if (num == 1)
							{
								text = "shottyAmmo";
							}
							else if (num == 2)
							{
								text = "autoAmmo";
							}
							else if (num == 3 && weaponsOwned == 5)
							{
								text = "sustainedAmmo";
							}
							else if (num == 3)
							{
								text = "autoAmmo";
							}
							else if (num == 4 && weaponsOwned == 5)
							{
								text = "sustainedAmmo";
							}
						}
					}
					else if (num == 2)
					{
						text = "shottyAmmo";
					}
					else if (num == 3)
					{
						text = "autoAmmo";
					}
					else if (num == 4)
					{
						text = "explosiveAmmo";
					}
					else if (num == 5)
					{
						text = "sustainedAmmo";
					}
					num = UnityEngine.Random.Range(1, 101);
					// The tier suffix comes from a 1..100 roll against cumulative thresholds that
					// rise by 1.3 per level. At level 1, rolls of 1..16 give tier 3, 17..51 give
					// tier 2, and the rest give tier 1.
					if ((float)num < (float)tier3AmmoChance + (float)level * ammoTierAdjustmentPerLevel)
					{
						text = RuntimeServices.op_Addition(text, "3");
					}
					else if ((float)num < (float)tier2AmmoChance + (float)level * ammoTierAdjustmentPerLevel)
					{
						text = RuntimeServices.op_Addition(text, "2");
					}
					else
					{
						text = RuntimeServices.op_Addition(text, "1");
					}
				}
				if (num3 == 0)
				{
					houseSpawn = (Transform)UnityEngine.Object.Instantiate(houseType, new Vector3(myTransform.position.x - UnityEngine.Random.Range(houseMinSpace, houseMaxSpace), 0.05536f, (float)checked(1.5624 * -1.0)), Quaternion.identity);
				}
				else
				{
					houseSpawn = (Transform)UnityEngine.Object.Instantiate(houseType, new Vector3(houseSpawn.position.x - UnityEngine.Random.Range(houseMinSpace, houseMaxSpace), 0.05536f, (float)checked(1.5624 * -1.0)), Quaternion.identity);
				}
				houseScript = (HouseScript)houseSpawn.gameObject.GetComponent(typeof(HouseScript));
				houseScript.reward = text;
				// cashValue is written for every house, but lootHouse reads it only for cash
				// rewards. Ammo houses carry whatever value was last computed.
				houseScript.cashValue = num2;
				num3 = checked(num3 + 1);
			}
			float x = myTransform.position.x;
			Vector3 position = levelStart.position;
			position.x = x;
			levelStart.position = position;
			// levelEnd sits 10 units past the last house; Update ends the level when the player
			// gets within two units of it.
			float x3 = houseSpawn.position.x - 10f;
			Vector3 position2 = levelEnd.position;
			position2.x = x3;
			levelEnd.position = position2;
		}
	}

	/// <summary>
	/// Moves the level bounds around the store: levelEnd 11 units ahead of the player and
	/// levelStart 3.5 behind. The store is placed 5 units ahead at a fixed height and depth, and
	/// the slots are refreshed.
	/// </summary>
	public void generateStore()
	{
		float x = checked(myTransform.position.x - 11f);
		Vector3 position = levelEnd.position;
		checked
		{
			position.x = x;
			levelEnd.position = position;
			float x3 = myTransform.position.x + 3.5f;
			Vector3 position2 = levelStart.position;
			position2.x = x3;
			levelStart.position = position2;
			store.position = new Vector3(myTransform.position.x - 5f, 0.1075f, (float)(1.4 * -1.0));
			updateStore();
		}
	}

	/// <summary>
	/// Hides every storeIcon-tagged object at local y -4, then raises the next upgrade icon in each
	/// slot to y 0. The pistol slot uses slot1 plus pistolTier; the others use the tier plus 1, so
	/// shotgun tier 1 shows slot22. The automatic, explosive and sustained slots also require 2, 3
	/// or 4 owned weapons, and a tier of 3 shows nothing for that slot.
	/// </summary>
	public void updateStore()
	{
		GameObject[] array = GameObject.FindGameObjectsWithTag("storeIcon");
		int num = 0;
		GameObject[] array2 = array;
		checked
		{
			int length = array2.Length;
			while (num < length)
			{
				int num2 = -4;
				Vector3 localPosition = array2[num].transform.localPosition;
				localPosition.y = num2;
				array2[num].transform.localPosition = localPosition;
				num++;
			}
			Transform transform = null;
			if (pistolTier < 3)
			{
				transform = store.Find(RuntimeServices.op_Addition("ROOT/slot1Anim/slot1", pistolTier));
				int num3 = 0;
				Vector3 localPosition2 = transform.localPosition;
				localPosition2.y = num3;
				transform.localPosition = localPosition2;
			}
			if (shotgunTier < 3)
			{
				transform = store.Find(RuntimeServices.op_Addition("ROOT/slot2Anim/slot2", shotgunTier + 1));
				int num4 = 0;
				Vector3 localPosition3 = transform.localPosition;
				localPosition3.y = num4;
				transform.localPosition = localPosition3;
			}
			if (automaticTier < 3 && weaponsOwned >= 2)
			{
				transform = store.Find(RuntimeServices.op_Addition("ROOT/slot3Anim/slot3", automaticTier + 1));
				int num5 = 0;
				Vector3 localPosition4 = transform.localPosition;
				localPosition4.y = num5;
				transform.localPosition = localPosition4;
			}
			if (explosiveTier < 3 && weaponsOwned >= 3)
			{
				transform = store.Find(RuntimeServices.op_Addition("ROOT/slot4Anim/slot4", explosiveTier + 1));
				int num6 = 0;
				Vector3 localPosition5 = transform.localPosition;
				localPosition5.y = (float)num6;
				transform.localPosition = localPosition5;
			}
			if (sustainedTier < 3 && weaponsOwned >= 4)
			{
				transform = store.Find(RuntimeServices.op_Addition("ROOT/slot5Anim/slot5", sustainedTier + 1));
				int num7 = 0;
				Vector3 localPosition6 = transform.localPosition;
				localPosition6.y = num7;
				transform.localPosition = localPosition6;
			}
		}
	}

	/// <summary>
	/// Writes progress to PlayerPrefs under keys named like the fields; takeDamage deletes them all
	/// on death.
	/// </summary>
	public void save()
	{
		PlayerPrefs.SetInt("pistolAmmo", pistolAmmo);
		PlayerPrefs.SetInt("shotgunAmmo", shotgunAmmo);
		PlayerPrefs.SetInt("automaticAmmo", automaticAmmo);
		PlayerPrefs.SetInt("explosiveAmmo", explosiveAmmo);
		PlayerPrefs.SetInt("sustainedAmmo", sustainedAmmo);
		PlayerPrefs.SetInt("level", level);
		PlayerPrefs.SetInt("zombiesKilled", zombiesKilled);
		PlayerPrefs.SetInt("cash", cash);
		PlayerPrefs.SetInt("health", health);
		PlayerPrefs.SetInt("maxHealth", maxHealth);
		PlayerPrefs.SetInt("weaponsOwned", weaponsOwned);
		PlayerPrefs.SetInt("pistolTier", pistolTier);
		PlayerPrefs.SetInt("shotgunTier", shotgunTier);
		PlayerPrefs.SetInt("automaticTier", automaticTier);
		PlayerPrefs.SetInt("explosiveTier", explosiveTier);
		PlayerPrefs.SetInt("sustainedTier", sustainedTier);
	}

	/// <summary>
	/// Reads the same keys back. PlayerPrefs.GetInt returns 0 for a missing key, so after a death
	/// wipe every value here, including level and the tiers, becomes 0.
	/// </summary>
	public void load()
	{
		pistolAmmo = PlayerPrefs.GetInt("pistolAmmo");
		shotgunAmmo = PlayerPrefs.GetInt("shotgunAmmo");
		automaticAmmo = PlayerPrefs.GetInt("automaticAmmo");
		explosiveAmmo = PlayerPrefs.GetInt("explosiveAmmo");
		sustainedAmmo = PlayerPrefs.GetInt("sustainedAmmo");
		level = PlayerPrefs.GetInt("level");
		zombiesKilled = PlayerPrefs.GetInt("zombiesKilled");
		cash = PlayerPrefs.GetInt("cash");
		health = PlayerPrefs.GetInt("health");
		maxHealth = PlayerPrefs.GetInt("maxHealth");
		weaponsOwned = PlayerPrefs.GetInt("weaponsOwned");
		pistolTier = PlayerPrefs.GetInt("pistolTier");
		shotgunTier = PlayerPrefs.GetInt("shotgunTier");
		automaticTier = PlayerPrefs.GetInt("automaticTier");
		explosiveTier = PlayerPrefs.GetInt("explosiveTier");
		sustainedTier = PlayerPrefs.GetInt("sustainedTier");
	}

	/// <summary>
	/// Matches the touched object's name to a purchase. A price equal to cash is affordable, so 500
	/// cash buys a 500 upgrade and leaves 0. A purchase raises the tier, and slots ending in 1 also
	/// add an owned weapon; it then switches to that weapon and pops the slot. The medic slot
	/// refills health only when health is not full. Anything else pops the touched object's parent
	/// and plays an error sound. Cash and slots are redrawn every time.
	/// </summary>
	public void buyStuff(Transform icon)
	{
		if (icon.gameObject.name == "slot11" && !(pistol2Price > cash))
		{
			cash = checked(cash - pistol2Price);
			pistolTier = checked(pistolTier + 1);
			weaponSwap("pistol");
			moneySound.Play();
			storeAnim1.localScale = new Vector3(1.4f, 1.4f, 1.4f);
		}
		else if (icon.gameObject.name == "slot12" && !(pistol3Price > cash))
		{
			cash = checked(cash - pistol3Price);
			pistolTier = checked(pistolTier + 1);
			weaponSwap("pistol");
			moneySound.Play();
			storeAnim1.localScale = new Vector3(1.4f, 1.4f, 1.4f);
		}
		else if (icon.gameObject.name == "slot21" && !(shotgun1Price > cash))
		{
			cash = checked(cash - shotgun1Price);
			shotgunTier = checked(shotgunTier + 1);
			weaponsOwned = checked(weaponsOwned + 1);
			weaponSwap("shotgun");
			moneySound.Play();
			storeAnim2.localScale = new Vector3(1.4f, 1.4f, 1.4f);
		}
		else if (icon.gameObject.name == "slot22" && !(shotgun2Price > cash))
		{
			cash = checked(cash - shotgun2Price);
			shotgunTier = checked(shotgunTier + 1);
			weaponSwap("shotgun");
			moneySound.Play();
			storeAnim2.localScale = new Vector3(1.4f, 1.4f, 1.4f);
		}
		else if (icon.gameObject.name == "slot23" && !(shotgun3Price > cash))
		{
			cash = checked(cash - shotgun3Price);
			shotgunTier = checked(shotgunTier + 1);
			weaponSwap("shotgun");
			moneySound.Play();
			storeAnim2.localScale = new Vector3(1.4f, 1.4f, 1.4f);
		}
		else if (icon.gameObject.name == "slot31" && !(automatic1Price > cash))
		{
			cash = checked(cash - automatic1Price);
			automaticTier = checked(automaticTier + 1);
			weaponsOwned = checked(weaponsOwned + 1);
			weaponSwap("automatic");
			moneySound.Play();
			storeAnim3.localScale = new Vector3(1.4f, 1.4f, 1.4f);
		}
		else if (icon.gameObject.name == "slot32" && !(automatic2Price > cash))
		{
			cash = checked(cash - automatic2Price);
			automaticTier = checked(automaticTier + 1);
			weaponSwap("automatic");
			moneySound.Play();
			storeAnim3.localScale = new Vector3(1.4f, 1.4f, 1.4f);
		}
		else if (icon.gameObject.name == "slot33" && !(automatic3Price > cash))
		{
			cash = checked(cash - automatic3Price);
			automaticTier = checked(automaticTier + 1);
			weaponSwap("automatic");
			moneySound.Play();
			storeAnim3.localScale = new Vector3(1.4f, 1.4f, 1.4f);
		}
		else if (icon.gameObject.name == "slot41" && !(explosive1Price > cash))
		{
			cash = checked(cash - explosive1Price);
			explosiveTier = checked(explosiveTier + 1);
			weaponsOwned = checked(weaponsOwned + 1);
			weaponSwap("explosive");
			moneySound.Play();
			storeAnim4.localScale = new Vector3(1.4f, 1.4f, 1.4f);
		}
		else if (icon.gameObject.name == "slot42" && !(explosive2Price > cash))
		{
			cash = checked(cash - explosive2Price);
			explosiveTier = checked(explosiveTier + 1);
			weaponSwap("explosive");
			moneySound.Play();
			storeAnim4.localScale = new Vector3(1.4f, 1.4f, 1.4f);
		}
		else if (icon.gameObject.name == "slot43" && !(explosive3Price > cash))
		{
			cash = checked(cash - explosive3Price);
			explosiveTier = checked(explosiveTier + 1);
			weaponSwap("explosive");
			moneySound.Play();
			storeAnim4.localScale = new Vector3(1.4f, 1.4f, 1.4f);
		}
		else if (icon.gameObject.name == "slot51" && !(sustained1Price > cash))
		{
			cash = checked(cash - sustained1Price);
			sustainedTier = checked(sustainedTier + 1);
			weaponsOwned = checked(weaponsOwned + 1);
			weaponSwap("sustained");
			moneySound.Play();
			storeAnim5.localScale = new Vector3(1.4f, 1.4f, 1.4f);
		}
		else if (icon.gameObject.name == "slot52" && !(sustained2Price > cash))
		{
			cash = checked(cash - sustained2Price);
			sustainedTier = checked(sustainedTier + 1);
			weaponSwap("sustained");
			moneySound.Play();
			storeAnim5.localScale = new Vector3(1.4f, 1.4f, 1.4f);
		}
		else if (icon.gameObject.name == "slot53" && !(sustained3Price > cash))
		{
			cash = checked(cash - sustained3Price);
			sustainedTier = checked(sustainedTier + 1);
			weaponSwap("sustained");
			moneySound.Play();
			storeAnim5.localScale = new Vector3(1.4f, 1.4f, 1.4f);
		}
		else if (icon.gameObject.name == "slot6" && !(medicPrice > cash) && health != maxHealth)
		{
			cash = checked(cash - medicPrice);
			health = maxHealth;
			moneySound.Play();
			storeAnim6.localScale = new Vector3(1.4f, 1.4f, 1.4f);
		}
		else
		{
			icon.parent.localScale = new Vector3(1.4f, 1.4f, 1.4f);
			errorSound.Play();
		}
		cashDisplay();
		updateStore();
	}

	/// <summary>
	/// Starts the explosion sequence: the timer goes to 0, and the first frame is shown at full
	/// alpha and the given scale. The explosion and the white flash are both placed 2.7 units in
	/// front of the player at y 0, and Update then animates them. Example: a player at x 10 facing
	/// scale x 1 puts them at x 7.3.
	/// </summary>
	public void generateExplosion(Vector3 temp)
	{
		explosionTimer = 0f;
		explosion.localScale = temp;
		float x = checked(myTransform.position.x + 2.7f * (float)checked(-1) * myTransform.localScale.x);
		Vector3 position = explosion.position;
		position.x = x;
		explosion.position = position;
		int num2 = 0;
		Vector3 position2 = explosion.position;
		position2.y = num2;
		explosion.position = position2;
		explosionRenderer.material.mainTexture = explosionTexture1;
		float num4 = 1f;
		Color color = explosionRenderer.material.color;
		float a = num4;
		color.a = a;
		explosionRenderer.material.color = color;
		float x2 = checked(myTransform.position.x + 2.7f * (float)checked(-1) * myTransform.localScale.x);
		Vector3 position3 = whiteFlash.position;
		position3.x = x2;
		whiteFlash.position = position3;
		int num6 = 0;
		Vector3 position4 = whiteFlash.position;
		position4.y = num6;
		whiteFlash.position = position4;
		float num9 = 1f;
		Color color2 = whiteFlashRenderer.material.color;
		float a2 = num9;
		color2.a = a2;
		whiteFlashRenderer.material.color = color2;
	}
}
