/*
 * Runs a touch-controlled side-scrolling shooter from the player's object. Update reads screen
 * touches into button states each frame, then moves and animates the player, fires the current
 * weapon, spawns zombies, steers the camera, recycles the sidewalk, and refreshes the particles
 * and HUD. A level is a row of houses placed toward negative x by generateLevel, ending at
 * levelEnd. Passing levelEnd moves exitSequence from 1 (auto-walk until the wiper arrives) to 2
 * (store) to 3 (fade, rebuild, restart), and autoPilotScript presses the buttons in those phases.
 * Gore and shell casings are pooled children of shellCasingDepot, thrown through five parallel
 * Arrays that must be pushed and removed in step. Progress goes to PlayerPrefs through save and
 * load, and demoMode replaces touch input with the scripted demo coroutine.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public partial class Playercontrol : MonoBehaviour {

private ZombieScript zombieBrainScript;
/// <summary>
/// When true, takeDamage plays its hit effects without lowering health, and buyStuff sets cash to
/// 9999 before it checks any price.
/// </summary>
public bool godMode=false;
public GameObject menuCamera;
public GameObject menuFader;
public TitleScreenManager menuScript;
/// <summary>
/// Chooses the scripted tutorial path in gameStart. While it is set, Update skips touch reading,
/// zombie spawning and the level-exit trigger. The demo coroutine clears it when it finishes.
/// </summary>
public bool demoMode=false;
/// <summary>
/// autoPilotScript raises it by one at each level exit, up to 99. It scales zombie speed, cash
/// value, health, attack and spawn delay, and it shifts house reward odds in generateLevel.
/// </summary>
public int level=1;
public int zombiesKilled=0;
/// <summary>
/// Multiplies only the delay of spawnZombies2, the spawner on the +x side, before clamping. With
/// 0.65 a 9.5 second delay becomes about 6.2 seconds, so that side spawns more often.
/// </summary>
public float rightLeftBias=0.65f;
/// <summary>
/// Multiplier on both spawn countdowns while the player is indoors. At 3 the timers drain three
/// times faster, so hiding in a house brings the next zombies sooner.
/// </summary>
public float hidingBonus=3.0f;
/// <summary>
/// Threshold for a random draw in 0..1. A draw above it spawns a walking zombie 4.5 units away;
/// otherwise the zombie emerges from the ground 1.2 to 3.5 units away. At 0.5 each kind is equally
/// likely.
/// </summary>
public float undergroundZombies=0.5f;
/// <summary>
/// Spawn delay formula shared by both spawners: maxSpawnDelay minus level times
/// spawnRateIncreasePerLevel, clamped to at least minSpawnDelay, then shortened by a random amount
/// of up to spawnRateRandomRange of itself.
/// </summary>
public float maxSpawnDelay=10.0f;
public float minSpawnDelay=0.5f;
public float spawnRateIncreasePerLevel=0.5f;
public float spawnRateRandomRange=0.2f;
/// <summary>
/// Zombie moveSpeed is (minSpeed + level*speedIncreasePerLevel) scaled by a random factor in
/// [1-speedRandomRange, 1+speedRandomRange]. At level 1 this is 0.89 times 0.8..1.2, about 0.71 to
/// 1.07.
/// </summary>
public float minSpeed=0.8f;
public float speedIncreasePerLevel=0.09f;
public float speedRandomRange=0.2f;
/// <summary>
/// Zombie cash value is minValue + level*valueIncreasePerLevel, capped at 40, then moved by up to
/// ±valueRandomRange of itself. Level 1 gives 20, varied to 14..26.
/// </summary>
public int minValue=15;
public int valueIncreasePerLevel=5;
public float valueRandomRange=0.3f;
/// <summary>
/// Zombie health is minHealth + level*healthIncreasePerLevel, varied by ±healthRandomRange. With an
/// increase of 0 it stays near 10 (8..12) at every level.
/// </summary>
public int minHealth=10;
public float healthIncreasePerLevel=0;
public float healthRandomRange=0.2f;
/// <summary>
/// Attack is minAttack plus level*attackIncreasePerLevel rounded. At level 3 that is 5 + round(0.6)
/// = 6.
/// </summary>
public int minAttack=5;
public float attackIncreasePerLevel=0.2f;
/// <summary>
/// Snapshot of every object tagged Zombie, refreshed by updateZombieList after each spawn. Entries
/// can be destroyed afterwards, so every loop over it tests each entry before using it.
/// </summary>
public GameObject[] zombieList;
/// <summary>
/// Countdown in seconds for spawnZombies, the spawner on the -x side. gameStart and the level
/// rebuild reset it.
/// </summary>
public float spawnCooldown=10.0f;
/// <summary>
/// Countdown in seconds for spawnZombies2, the spawner on the +x side.
/// </summary>
public float spawnCooldown2=4.0f;
/// <summary>
/// cashDisplay clamps this to 0..9999 when it redraws.
/// </summary>
public int cash=0;
/// <summary>
/// Last value drawn by cashDisplay. Starting at -1 forces the first call to draw.
/// </summary>
private int cashDisplayed=-1;
/// <summary>
/// Digit transforms placed by the last cashDisplay, so they can be lifted out of view before new
/// digits are placed.
/// </summary>
private Array lastUsedDigits=new Array();
public Transform dollarSign;
public Transform healthBar1;
public Transform healthBar2;
public int health=100;
public int maxHealth=100;
/// <summary>
/// healthBar redraws the bars only when health differs from this value.
/// </summary>
private int lastDisplayedHealth=100;
/// <summary>
/// Seconds of bar flashing left. healthBar sets it to 0.6 on each change and counts it down.
/// </summary>
private float healthBarFlash=0.0f;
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
public Transform deathScreen;
public Transform zombiePrefab;
/// <summary>
/// rightButton and leftButton are 1 only while a finger is in their corner this frame. Update
/// zeroes them at the start of each frame when not in demo mode.
/// </summary>
public int rightButton=0;
public int leftButton=0;
/// <summary>
/// fireButton and weaponButton use 0 for none, 1 for a new press and 2 for a press already handled.
/// The 2 survives the per-frame reset, so holding does not repeat the action.
/// </summary>
public int fireButton=0;
public int weaponButton=0;
/// <summary>
/// doorButton and storeButton stay at 1 while any touch keeps them claimed, so a single tap opens
/// one door or makes one purchase.
/// </summary>
public int doorButton=0;
public int storeButton=0;
public Transform store;
public Transform door;
public Animation doorAnim;
/// <summary>
/// True between tapping a house door and tapping again to leave. Update and autoPilotScript use it
/// to run the enter-and-loot sequence and to point the camera at the door.
/// </summary>
public bool indoors=false;
/// <summary>
/// Seconds since entering the current house. After looting it jumps to 5 so the loot step cannot
/// run twice in one visit.
/// </summary>
public float houseTimer=0.0f;
/// <summary>
/// Player speed in units per second, scaled by playerSpeedMod.
/// </summary>
public float runSpeed=1.8f;
/// <summary>
/// Set each frame during play: 0.3 while the chainsaw is biting, 0.5 while the hit reaction plays,
/// 1 otherwise.
/// </summary>
private float playerSpeedMod=1.0f;
/// <summary>
/// Set by fireBullet when the tier-1 sustained weapon hits something. Update clears it once
/// fireCooldown has run out.
/// </summary>
private bool chainsawingSomething=false;
private Array lastUsedAmmoDigits=new Array();
/// <summary>
/// True while the current weapon shows zero ammo and its greyed icon is displayed. ammoDisplay uses
/// it to switch icons only on the change.
/// </summary>
private bool weaponGreyOut=false;
/// <summary>
/// The HUD icon that was last scaled up to 1.3 for a pop. Update lerps it back to scale 1.
/// </summary>
private Transform oversizedGunIcon;
/// <summary>
/// Last ammo figure drawn. weaponSwap sets it to -1 to force a redraw for the new weapon.
/// </summary>
public int ammoDisplayed=-1;
public int pistolAmmo=100;
public int shotgunAmmo=50;
public int automaticAmmo=250;
public int explosiveAmmo=50;
public int sustainedAmmo=100;
/// <summary>
/// Number of weapons in the swap cycle pistol, shotgun, automatic, explosive, sustained. It gates
/// weaponSwap's cycling, the store slots shown and the ammo types houses can give.
/// </summary>
public int weaponsOwned=3;
/// <summary>
/// Tiers run 1..3 and are used as tier-1 indexes into the damage, range and rate tables, so they
/// must stay in that range.
/// </summary>
public int pistolTier=1;
public int shotgunTier=1;
public int automaticTier=1;
public int explosiveTier=1;
public int sustainedTier=1;
/// <summary>
/// Damage per hit for tiers 1..3, stored boxed in an Array and cast back to int when used.
/// </summary>
private Array pistolDamage=new Array(new object[]{1,3,5});
private Array shotgunDamage=new Array(new object[]{3,6,9});
private Array automaticDamage=new Array(new object[]{3,5,9});
/// <summary>
/// Explosive damage goes to every zombie inside the blast band, not just the nearest.
/// </summary>
private Array explosiveDamage=new Array(new object[]{35,50,65});
private Array sustainedDamage=new Array(new object[]{8,11,13});
/// <summary>
/// Reach of the sustained weapon in x units in front of the player, per tier.
/// </summary>
private Array sustainedRange=new Array(new object[]{1.0f,2.5f,4.5f});
/// <summary>
/// Seconds between automatic shots per tier, written to fireCooldown on each shot.
/// </summary>
private Array automaticROF=new Array(new object[]{0.12f,0.12f,0.12f});
/// <summary>
/// One of pistol, shotgun, automatic, explosive or sustained. The HUD also builds icon names from
/// it, such as weapon+"1" and weapon+"2".
/// </summary>
public string weapon="pistol";
/// <summary>
/// Suffix 1..6 for the run, idle, fire, runningfire, ping and enter clips. weaponSwap picks it from
/// the weapon and its tier.
/// </summary>
public int animset=1;
/// <summary>
/// Seconds until the next shot is allowed. A dry fire sets it to 3.
/// </summary>
private float fireCooldown=0.0f;
/// <summary>
/// When true, Update does not turn fireButton from 1 into 2, so a held touch keeps firing each time
/// the cooldown runs out.
/// </summary>
public bool autofire=false;	
public Transform shellReference;
private Transform myTransform;
private Animation myAnimation;
private Renderer myRenderer;
public Transform cameraTransform;
public Camera cameraCamera;
public Transform UI;
public Transform rightButtonGraphic;
public Transform leftButtonGraphic;
/// <summary>
/// -1 means no explosion is playing. Otherwise it accumulates explosionSpeed per second and drives
/// the texture sequence in Update.
/// </summary>
private float explosionTimer=-1.0f;
public float explosionSpeed=9.0f;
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
/// Round-robin indexes into pooled pieces found by name under shellCasingDepot, such as
/// shell1..shell18, shotty1..2, blood1..15 and five each of the other kinds. Reusing the oldest
/// piece keeps the object count fixed.
/// </summary>
private int whichShell=1;
private int whichShotty=1;
private int whichBlood=1;
private int whichBrain=1;
private int whichSpleen=1;
private int whichMeatPile=1;
private int whichPuddle=1;
private int whichLimb=1;
private int whichBonepile=1;
private int whichOrgan=1;
private int whichEyeball=1;
/// <summary>
/// shells, shellsX, shellsY, shellsSpin and shellsMaterial are parallel: index i of each describes
/// one flying piece. Every push and every RemoveAt must touch all five, or the velocities attach to
/// the wrong pieces.
/// </summary>
private Array shells=new Array();
private Array shellsX=new Array();
private Array shellsY=new Array();
/// <summary>
/// A spin of 777 means the piece does not spin but points along its velocity, as computed in
/// animateParticles.
/// </summary>
private Array shellsSpin=new Array();
/// <summary>
/// Landing behaviour code: 1 bounces then vanishes, 2 leaves a meat pile, 3 leaves a bone pile, 4
/// leaves a puddle, 5 vanishes, and 6 is skipped by animateParticles.
/// </summary>
private Array shellsMaterial=new Array();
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
public AudioSource deathOrganSound;
/// <summary>
/// Flips between two sound sources so rapid shots do not cut off the previous one. soundToggler2
/// does the same for the hit sounds.
/// </summary>
public int soundToggler=0;
public int soundToggler2=0;	
public AudioListener menuListener;
public AudioListener myListener;
/// <summary>
/// Update does nothing while this is false. gameStart sets it and returnToMenu clears it.
/// </summary>
public bool gameActive=false;
/// <summary>
/// While true, autoPilotScript holds the right button until the player reaches x 0.7, then hands
/// control back.
/// </summary>
private bool introSequence=true;
/// <summary>
/// 0 during play, 1 auto-walking off the level, 2 in the store, 3 leaving the store while the next
/// level is built.
/// </summary>
public int exitSequence=0;
/// <summary>
/// While true, Update skips touch input and calls autoPilotScript to press buttons instead.
/// </summary>
public bool autoPilot=true;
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
/// generateLevel gives a house cash when a roll of 1..100 is below housesWithCash minus level. At
/// level 1 that is a roll under 49, a 48% chance.
/// </summary>
public int housesWithCash=50;
/// <summary>
/// House cash is round((houseCashBaseline + level*houseCashScaling) * 0.8..1.2). Level 1 gives 33,
/// so 26..40.
/// </summary>
public int houseCashBaseline=30;
public int houseCashScaling=3;
public float houseCashRandomRange=0.2f;
/// <summary>
/// Ammo reward tier: a roll of 1..100 below tier3AmmoChance + level*1.3 gives tier 3, below
/// tier2AmmoChance + level*1.3 gives tier 2, anything else tier 1.
/// </summary>
public int tier3AmmoChance=15;
public int tier2AmmoChance=50;
public float ammoTierAdjustmentPerLevel=1.3f;
/// <summary>
/// Each house is placed a random 12..15 units further toward -x than the player or the previous
/// house.
/// </summary>
public float houseMinSpace=12.0f;
public float houseMaxSpace=15.0f;
public int housesPerLevel=1;
public Transform housePrefab1;
public Transform housePrefab2;
public Transform housePrefab3;
public Transform housePrefab4;
public Transform levelStart;
public Transform levelEnd;
/// <summary>
/// Last house instantiated. generateLevel chains each house's position off it and puts levelEnd 10
/// units past it.
/// </summary>
private Transform houseSpawn;
private Transform houseType;
/// <summary>
/// Store prices, compared against cash in buyStuff before any subtraction, so a purchase never
/// drives cash below zero.
/// </summary>
public int pistol2Price=500;
public int pistol3Price=800;
public int shotgun1Price=500;
public int shotgun2Price=1000;
public int shotgun3Price=1500;
public int automatic1Price=500;
public int automatic2Price=1000;
public int automatic3Price=1500;
public int explosive1Price=500;
public int explosive2Price=1000;
public int explosive3Price=1500;
public int sustained1Price=500;
public int sustained2Price=1000;
public int sustained3Price=1500;
public int medicPrice=750;
public Transform menuScreen;
public Transform balloon1;
public Transform balloon2;
public Transform balloon3;
public Transform balloon4;
public Transform balloon5;
public Transform balloon6;
public Transform balloon7;



/// <summary>
/// Caches components and sets up the animation layers. In Unity's Animation component a higher
/// layer overrides a lower one, so firing (2) plays over running and idle (1), the additive hit
/// reaction (3) adds on top, entering a house (4) overrides those, and death (5) overrides
/// everything.
/// </summary>
public void Awake () {
	myTransform = transform;
	myAnimation = animation;
	myRenderer = transform.Find("geometry").renderer;
	// Standing and running fire clips go on layer 2 so they blend over the looping movement clips
	// on layer 1.
	animation["runningfire1"].layer = 2;
	animation["runningfire2"].layer = 2;
	animation["runningfire3"].layer = 2;
	animation["runningfire4"].layer = 2;
	animation["runningfire5"].layer = 2;
	animation["runningfire6"].layer = 2;
	animation["fire1"].layer = 2;
	animation["fire2"].layer = 2;
	animation["fire3"].layer = 2;
	animation["fire4"].layer = 2;
	animation["fire5"].layer = 2;
	animation["fire6"].layer = 2;	
	// Run and idle clips loop on layer 1, and Update cross-fades between them each frame.
	animation["run1"].layer = 1;
	animation["run1"].wrapMode = WrapMode.Loop;
	animation["run2"].layer = 1;
	animation["run2"].wrapMode = WrapMode.Loop;
	animation["run3"].layer = 1;
	animation["run3"].wrapMode = WrapMode.Loop;
	animation["run4"].layer = 1;
	animation["run4"].wrapMode = WrapMode.Loop;
	animation["run5"].layer = 1;
	animation["run5"].wrapMode = WrapMode.Loop;
	animation["run6"].layer = 1;
	animation["run6"].wrapMode = WrapMode.Loop;
	animation["idle1"].layer = 1;
	animation["idle1"].wrapMode = WrapMode.Loop;
	animation["idle2"].layer = 1;
	animation["idle2"].wrapMode = WrapMode.Loop;
	animation["idle3"].layer = 1;
	animation["idle3"].wrapMode = WrapMode.Loop;
	animation["idle4"].layer = 1;
	animation["idle4"].wrapMode = WrapMode.Loop;
	animation["idle5"].layer = 1;
	animation["idle5"].wrapMode = WrapMode.Loop;
	animation["idle6"].layer = 1;
	animation["idle6"].wrapMode = WrapMode.Loop;
	// Additive blending lets the hit reaction play on top of whatever pose is current instead of
	// replacing it.
	animation["ping1"].layer = 3;
	animation["ping1"].blendMode = AnimationBlendMode.Additive;
	animation["ping2"].layer = 3;
	animation["ping2"].blendMode = AnimationBlendMode.Additive;
	animation["ping3"].layer = 3;
	animation["ping3"].blendMode = AnimationBlendMode.Additive;
	animation["ping4"].layer = 3;
	animation["ping4"].blendMode = AnimationBlendMode.Additive;
	animation["ping5"].layer = 3;
	animation["ping5"].blendMode = AnimationBlendMode.Additive;
	animation["ping6"].layer = 3;
	animation["ping6"].blendMode = AnimationBlendMode.Additive;
	// Running fire only drives the weapon arm and its children, so the legs keep playing the run
	// clip underneath.
	Transform tempMixing=transform.Find("Uberroot/weaponarm");
	animation["runningfire1"].AddMixingTransform(tempMixing);
	animation["runningfire2"].AddMixingTransform(tempMixing);
	animation["runningfire3"].AddMixingTransform(tempMixing);
	animation["runningfire4"].AddMixingTransform(tempMixing);
	animation["runningfire5"].AddMixingTransform(tempMixing);
	animation["runningfire6"].AddMixingTransform(tempMixing);
	// Standing fire drives the whole rig from Uberroot down.
	tempMixing=transform.Find("Uberroot");
	animation["fire1"].AddMixingTransform(tempMixing);
	animation["fire2"].AddMixingTransform(tempMixing);
	animation["fire3"].AddMixingTransform(tempMixing);
	animation["fire4"].AddMixingTransform(tempMixing);
	animation["fire5"].AddMixingTransform(tempMixing);
	animation["fire6"].AddMixingTransform(tempMixing);
	// Enter clips on layer 4 override movement and firing while the player walks through a door.
	// Update tests whether this clip is enabled to block firing and weapon swaps.
	animation["enter1"].layer = 4;
	animation["enter2"].layer = 4;
	animation["enter3"].layer = 4;
	animation["enter4"].layer = 4;
	animation["enter5"].layer = 4;
	animation["enter6"].layer = 4;
	// ClampForever holds the last death frame instead of looping.
	animation["death"].layer = 5;
	animation["death"].wrapMode = WrapMode.ClampForever;
}

/// <summary>
/// Starts a session in one of two modes. Normal play loads saved progress if any, applies the
/// pistol texture for the pistol tier, draws the HUD, builds a level and resets the per-run flags.
/// Demo mode sets fixed starting stats, builds the one-house tutorial level and starts the demo
/// coroutine.
/// </summary>
public void gameStart () {
	// The death clip is ClampForever, so it must be disabled here or the dead pose from a previous
	// run would keep overriding the other layers.
	animation["death"].enabled = false;
	if(!demoMode)
	{
		// GetInt returns 0 for a missing key, and takeDamage writes 0 on death, so a first launch
		// or a run after dying skips load and keeps the current values.
		if(PlayerPrefs.GetInt("level")!=0)
		{
			load();
		}
		if(pistolTier==2)
		{
			myRenderer.material.mainTexture=pistolTexture2;
		}
		else if(pistolTier==3)
		{
			myRenderer.material.mainTexture=pistolTexture3;
		}
		else
		{
			myRenderer.material.mainTexture=pistolTexture1;
		}
		// gameActive must be set before the HUD calls so the next Update frame runs normally.
		// generateLevel places houses relative to the player's current x and sets levelStart and
		// levelEnd from it.
		gameActive=true;
		levelAnnounce();
		cashDisplay();
		ammoDisplay();
		generateLevel();
		weapon="pistol";
		// Starting with autoPilot and introSequence makes autoPilotScript walk the player to x 0.7
		// before touch control begins.
		autoPilot=true;
		autofire=false;
		introSequence=true;
		exitSequence=0;
		playerSpeedMod=1.0f;
		chainsawingSomething=false;
		// The first zombie comes from the -x side after 4 seconds and from the +x side after 6.
		spawnCooldown=4.0f;
		spawnCooldown2=6.0f;
		animset=1;
	}
	else if(demoMode==true)
	{
		// introSequence is false here, so the intro auto-walk never runs. The demo coroutine
		// presses the buttons itself and autoPilotScript only handles the camera and house entry.
		animset=1;
		health=100;
		pistolAmmo=100;
		shotgunAmmo=20;
		cash=0;
		weapon="pistol";
		weaponsOwned=2;
		pistolTier=1;
		shotgunTier=1;
		autoPilot=true;
		autofire=false;
		introSequence=false;
		exitSequence=0;
		playerSpeedMod=1.0f;
		chainsawingSomething=false;
		gameActive=true;
		cashDisplay();
		ammoDisplay();
		myRenderer.material.mainTexture=pistolTexture1;
		// The tutorial level puts levelEnd 1000 units away, so the demo never triggers a level
		// exit.
		generateTutorialLevel();
		StartCoroutine(demo());
	}
}

/// <summary>
/// Runs once per frame while gameActive. It resets and re-reads touch buttons (outside demo mode),
/// runs the autopilot, applies movement and firing, and then updates particles, loot icons, the
/// health bar, spawning, the sidewalk, HUD pops, weapon-specific effects, the level-exit trigger
/// and the grenade explosion. The order matters: autopilot presses happen after the touch reset and
/// before movement, so they take effect in the same frame.
/// </summary>
public void Update () {
	//All the stuff that happens constantly.	
	if(gameActive==true)
	{
		if(!demoMode)
		{
			// Buttons are cleared each frame and set again from touches below, so a button stays
			// down only while a finger remains in its zone. The graphic at y -4.37 shows released
			// and -2.37 shows pressed.
			rightButton=0;
			float tempHeight=4.37f*-1;
			Vector3 tempRightButtonPosition=rightButtonGraphic.localPosition;
			tempRightButtonPosition.y=tempHeight;
			rightButtonGraphic.localPosition=tempRightButtonPosition;
			leftButton=0;
			tempHeight=4.37f*-1;
			Vector3 tempLeftButtonPosition=leftButtonGraphic.localPosition;
			tempLeftButtonPosition.y=tempHeight;
			leftButtonGraphic.localPosition=tempLeftButtonPosition;
			// A value of 2 means a press that has already been handled. It is kept here and
			// cleared only by the cancel step when no touch remains in the fire zone.
			if(fireButton!=2)
			{
				fireButton=0;
			}
			if(weaponButton!=2)
			{
				weaponButton=0;
			}
			// Each cancel flag starts at 1 and is set to 0 when some touch lands in its zone. Any
			// flag still at 1 after the touch loop clears its button at the end of the frame.
			int cancelFireButton=1;
			int cancelWpnButton=1;
			int cancelDoorButton=1;
			int cancelStoreButton=1;
			if(indoors==true)
			{
				// For the first 0.33 seconds the player slides toward the door marker. After that
				// the sprite is hidden and idle replaces the enter clip.
				houseTimer+=Time.deltaTime;
				if(houseTimer<=0.33f)
				{
					myTransform.position=Vector3.Lerp(myTransform.position,door.position,14.0f*Time.deltaTime);
				}
				else if(houseTimer>=0.33f)
				{
					myRenderer.enabled=false;
					myAnimation.Play("idle"+animset);
					myAnimation["enter"+animset].enabled=false;
				}
				// Looting happens at 1.4 seconds. Setting the timer to 5 fails the <5.0 test from
				// then on, so the house is processed once per visit.
				if(houseTimer>=1.4f && houseTimer<5.0f)
				{
					houseTimer=5.0f;
					HouseScript tempHouse=(HouseScript)doorAnim.gameObject.GetComponent(typeof(HouseScript));
					// Swaps the house to its alternate texture before the reward is handed out.
					doorAnim.gameObject.transform.Find("houseGeo").renderer.material.mainTexture=tempHouse.altTexture;
					lootHouse(tempHouse);
				}
				cameraAnimation();
				// While inside, a touch in the top-left corner still counts as the weapon button,
				// and any other touch starts leaving.
				for(int kickTouches=0;kickTouches<iPhoneInput.touchCount;kickTouches++)
				{
					iPhoneTouch touchNeedsKick=iPhoneInput.GetTouch(kickTouches);
					if(touchNeedsKick.position.x <= 80)
					{
						if(touchNeedsKick.position.y >= 240)
						{
							if(weaponButton!=2)
							{
								weaponButton=1;
							}
							cancelWpnButton=0;
							continue;
						}
					}
					// Leaving needs doorButton at 0. The touch that entered the house set it to 1,
					// so the finger must be lifted and a new touch made before the player comes
					// back out.
					if(doorButton==0)
					{
					doorButton=1;
					cancelDoorButton=0;
					indoors=false;
					doorAnim["door"].normalizedTime=0f;
					doorAnim.Play("door");
					door1Sound.Play();
					myRenderer.enabled=true;
					// The player faces scale.x 1 and replays the enter clip from the start as the
					// exit animation.
					int tempSpritedir=1;
					Vector3 tempDir=myTransform.localScale;
					tempDir.x=tempSpritedir;
					myTransform.localScale=tempDir;
					myAnimation["enter"+animset].enabled=true;
					myAnimation["enter"+animset].normalizedTime=0f;
					myAnimation.Play("enter"+animset);
					}
					else
					{
					cancelDoorButton=0;
					}
				}
			}
			else if((health>0) && (autoPilot==false) && (indoors==false))
			{			
				// The camera follows only in this branch and in the indoor branch, so it stays
				// still during autopilot phases outside demo mode.
				cameraAnimation();
				// Touch positions are screen pixels from the bottom-left corner. Zones are tested
				// in a fixed order and each match ends with continue, so the first zone matched
				// wins: a touch at (60, 60) is the left button and never a fire tap.
				for(int touches=0;touches<iPhoneInput.touchCount;touches++)
				{
					iPhoneTouch touch=iPhoneInput.GetTouch(touches);
					// Bottom-right corner (x 400 and up, y 80 and down) is the right button. It
					// moves the player toward -x.
					if(touch.position.x >= 400)
					{
						if(touch.position.y <= 80)
						{
						rightButton=1;
						float firstTempHeight=2.37f*-1;
						Vector3 firstTempPosition=rightButtonGraphic.localPosition;
						firstTempPosition.y=firstTempHeight;
						rightButtonGraphic.localPosition=firstTempPosition;
						continue;
						}
					}
					// Bottom-left corner is the left button, which moves the player toward +x.
					if(touch.position.x <= 80)
					{
						if(touch.position.y <= 80)
						{
						leftButton=1;
						float secondTempHeight=2.37f*-1;
						Vector3 secondTempPosition=leftButtonGraphic.localPosition;
						secondTempPosition.y=secondTempHeight;
						leftButtonGraphic.localPosition=secondTempPosition;
						continue;
						}
					}
					// Top-left corner is the weapon button. It becomes 1 only if it is not already
					// 2, so holding it cycles weapons once.
					if(touch.position.x <= 80)
					{
						if(touch.position.y >= 240)
						{
							if(weaponButton!=2)
							{
								weaponButton=1;
							}
							cancelWpnButton=0;
							continue;
						}
					}
					// During the exit phases, a touch in the middle band (y 121..239) is a store
					// tap. A ray is cast into the scene and whatever it hits goes to buyStuff,
					// which matches the object by name.
					if(exitSequence>0)
					{
						if(touch.position.y > 120)
						{
							if(touch.position.y < 240)
							{
								if(storeButton==0)
								{
									RaycastHit hitTheStore; 
									Ray touchRayOne=cameraCamera.ScreenPointToRay(touch.position);
									if(Physics.Raycast(touchRayOne,out hitTheStore,100.0f))
									{
										buyStuff(hitTheStore.transform);
									}
								}
								// storeButton latches even when the ray hits nothing, so a held
								// finger never makes a second purchase.
								storeButton=1;
								cancelStoreButton=0;
								continue;
							}
						}
					}
					// The door zone is 160 pixels wide and shifts with facing: at scale.x 1 it
					// covers x 120..280, at -1 it covers 200..360. Vertically it spans y 100..215.
					if(touch.position.x >= (160-40*myTransform.localScale.x))
					{
						if(touch.position.x <= (320-40*myTransform.localScale.x))
						{
							if(touch.position.y >= 100)
							{
								if(touch.position.y<=215)
								{
									// Doors can be opened only during normal play, not while the
									// level is ending or the store is up.
									if(exitSequence==0)
									{
										if(doorButton==0)
										{
											RaycastHit hitTheDoor; 
											Ray touchRayTwo=cameraCamera.ScreenPointToRay(touch.position);
											if(Physics.Raycast(touchRayTwo,out hitTheDoor,100.0f))
											{
											// The hit object is expected to have a DoorMarker
											// child and a door animation. The marker is the point
											// the player slides to and the camera centres on while
											// inside.
											door=hitTheDoor.transform.Find("DoorMarker");
											doorAnim=hitTheDoor.transform.gameObject.animation;
											doorAnim["door"].normalizedTime=0f;
											doorAnim.Play("door");
											indoors=true;
											door1Sound.Play();
											houseTimer=0f;			    
											myAnimation.Play("enter"+animset);
											// A door at greater x means the player must face +x,
											// which is scale.x -1 in this rig; otherwise face -x
											// with scale.x 1.
											if(door.position.x>myTransform.position.x)
											{
												int tempSpritedirA=-1;
												Vector3 tempDirA=myTransform.localScale;
												tempDirA.x=tempSpritedirA;
												myTransform.localScale=tempDirA;
											}
											else
											{	
												int tempSpritedirB=1;
												Vector3 tempDirB=myTransform.localScale;
												tempDirB.x=tempSpritedirB;
												myTransform.localScale=tempDirB;
											}
											}
										}
											// The latch is set even when the ray missed, so a held
											// touch does not raycast again every frame.
											doorButton=1;
											cancelDoorButton=0;
										continue;
									}
								}
							}
						}
					}
					// The fire strip runs along the bottom centre (x 100..380, y up to 80). It is
					// ignored while the enter clip plays, so the player cannot shoot while going
					// through a door.
					if(touch.position.x >= 100)
					{
						if(touch.position.x <= 380)
						{
							if(touch.position.y <= 80)
							{
								// A held fire touch keeps fireButton at 2 because of the guard,
								// and keeps it from being cancelled.
								if(!myAnimation["enter"+animset].enabled)
								{
									if(fireButton!=2)
									{
										fireButton=1;
									}
									cancelFireButton=0;
								}
							}
						}
					}
				}
				// The slowdowns are chosen in priority order: chainsawing 0.3, then the hit
				// reaction 0.5, otherwise normal speed.
				if(chainsawingSomething)
				{
					playerSpeedMod=0.3f;
				}
				else if(myAnimation["ping"+animset].enabled)
				{
					playerSpeedMod=0.5f;
				}
				else
				{
					playerSpeedMod=1.0f;
				}
				// chainsawingSomething only outlives the shot that set it until the cooldown
				// expires. A chainsaw that keeps hitting sets it again on each 0.1 second shot.
				if(fireCooldown<=0)
				{
					chainsawingSomething=false;
				}
			}
			//Handle input cancellation.
			if(cancelFireButton==1)
			{
				// When fire is released, the looping flamer or laser sound stops and its tail
				// sound plays. fireBullet only starts these loops, so without this they would keep
				// playing.
				fireButton=0;
				if(flamerLoopSound.isPlaying)
				{
					flamerLoopSound.Stop();
					flamerStopSound.Play();
				}
				else if(laserLoopSound.isPlaying)
				{
					laserLoopSound.Stop();
					laserStopSound.Play();
				}
			}
			if(cancelWpnButton==1)
			{
				weaponButton=0;
			}
			if(cancelDoorButton==1)
			{
				doorButton=0;
			}
			if(cancelStoreButton==1)
			{
				storeButton=0;
			}
		}
		//Autopilot features.
		if(autoPilot==true)
		{
			// Runs after the touch reset, so the rightButton it sets is not cleared before
			// movement is applied below.
			autoPilotScript();
		}
		// The right button moves toward -x and faces scale.x 1. Pressing both directions matches
		// neither branch, so the player stands idle.
		if (rightButton==1 && leftButton==0)
		{
		myTransform.Translate(runSpeed*-1*playerSpeedMod*Time.deltaTime,0,0);
			if(myTransform.localScale.x!=1)
			{
				int tempSpriteDir=1;
				Vector3 tempNewDir=myTransform.localScale;
				tempNewDir.x=tempSpriteDir;
				myTransform.localScale=tempNewDir;
			}
			myAnimation.CrossFade ("run"+animset,0.15f);
		}	
		else if(leftButton==1 && rightButton==0)
		{
		// The left button moves toward +x and faces scale.x -1.
		myTransform.Translate(runSpeed*playerSpeedMod*Time.deltaTime,0,0);
			if(myTransform.localScale.x!=-1)
			{
				int tempSpriteDirB=-1;
				Vector3 tempNewDirB=myTransform.localScale;
				tempNewDirB.x=tempSpriteDirB;
				myTransform.localScale=tempNewDirB;
			}
			myAnimation.CrossFade ("run"+animset,0.15f);
			//Failsafe for bad boundary calculations.
			if(myTransform.position.x>levelStart.position.x)
			{
				// Pins the player at levelStart, so they can never walk back past the start of the
				// level toward +x.
				Vector3 tempBoundaryPosition=myTransform.position;
				tempBoundaryPosition.x=levelStart.position.x;
				myTransform.position=tempBoundaryPosition;
			}
		}
		else
		{
		myAnimation.CrossFade ("idle"+animset,0.15f);
		}
		// Promoting to 2 makes one press cycle the weapon once. The weapon-button cancel resets it
		// to 0 after release.
		if(weaponButton==1)
		{
		weaponButton=2;
		weaponSwap("none");
		}
		//fireButton: 2=ongoing input/press and hold, 1=new input/just pushed now, 0=no input
		if ((fireButton==1 && leftButton==0 &&rightButton==0 && fireCooldown<=0)||(fireButton==1 && leftButton==1 &&rightButton==1 && fireCooldown<=0))
		{
			// With neither direction or both held, the standing fire clip plays. Without autofire,
			// fireButton becomes 2 so each tap fires once.
			if(!autofire)
			{
			fireButton=2;
			}
		myAnimation["fire"+animset].normalizedTime=0;
		myAnimation["fire"+animset].weight=1;
		myAnimation.Play ("fire"+animset);
		fireBullet();
		}
		else if((fireButton==1 && leftButton==1 && fireCooldown<=0)||(fireButton==1 && rightButton==1 && fireCooldown<=0))
		{
			// With exactly one direction held, the running fire clip plays. Only the arm is mixed,
			// so the legs keep running.
			if(!autofire)
			{
			fireButton=2;
			}
		myAnimation["runningfire"+animset].normalizedTime=0;
		myAnimation["runningfire"+animset].weight=1;
		myAnimation.Play ("runningfire"+animset);
		fireBullet();
		}
		// Once half of a fire clip has played, its weight falls by 10 per second, so it fades out
		// in about 0.1 seconds.
		if(myAnimation["fire"+animset].normalizedTime>=0.5f)
		{
		myAnimation["fire"+animset].weight=myAnimation["fire"+animset].weight-(10*Time.deltaTime);
		}
		if(myAnimation["runningfire"+animset].normalizedTime>=0.5f)
		{
		myAnimation["runningfire"+animset].weight=myAnimation["runningfire"+animset].weight-(10*Time.deltaTime);
		}
		// Counts down toward zero and may end slightly negative. Firing only checks that it is not
		// above zero.
		if(fireCooldown>0)
		{
		fireCooldown-=Time.deltaTime;
		}
		// Particles, loot icons and the health bar update every active frame, including during
		// exits and the store.
		animateParticles();
		animateLootIcons();
		healthBar();
		// New zombies arrive only during normal play with the player alive. In the store phase and
		// in demo mode only the sidewalk keeps recycling as the camera moves.
		if(health>0 && exitSequence==0 && !demoMode){
			endlessSidewalk();
			spawnZombies();
			spawnZombies2();
		}
		else if(exitSequence==2 || (demoMode==true)){
			endlessSidewalk();
		}
		// Lerping at 9 times delta time makes the popped icon settle back to scale 1 within a
		// fraction of a second.
		if (oversizedGunIcon)
		{
			if (oversizedGunIcon.localScale.x>1)
			{
				oversizedGunIcon.localScale=Vector3.Lerp(oversizedGunIcon.localScale,new Vector3(1,1,1),Time.deltaTime*9);
			}
		}
		//Poor man's animation manager.
		if(exitSequence>0)
		{
			// Each store slot popped to 1.4 by buyStuff is eased back to 1 the same way as the HUD
			// icon.
			if(storeAnim1.localScale.x>1)
			{
				storeAnim1.localScale=Vector3.Lerp(storeAnim1.localScale,new Vector3(1,1,1),Time.deltaTime*9);
			}
			if(storeAnim2.localScale.x>1)
			{
				storeAnim2.localScale=Vector3.Lerp(storeAnim2.localScale,new Vector3(1,1,1),Time.deltaTime*9);
			}
			if(storeAnim3.localScale.x>1)
			{
				storeAnim3.localScale=Vector3.Lerp(storeAnim3.localScale,new Vector3(1,1,1),Time.deltaTime*9);
			}
			if(storeAnim4.localScale.x>1)
			{
				storeAnim4.localScale=Vector3.Lerp(storeAnim4.localScale,new Vector3(1,1,1),Time.deltaTime*9);
			}
			if(storeAnim5.localScale.x>1)
			{
				storeAnim5.localScale=Vector3.Lerp(storeAnim5.localScale,new Vector3(1,1,1),Time.deltaTime*9);
			}
			if(storeAnim6.localScale.x>1)
			{
				storeAnim6.localScale=Vector3.Lerp(storeAnim6.localScale,new Vector3(1,1,1),Time.deltaTime*9);
			}
		}
		//Minigun coding with texture.
		if(weapon=="automatic" && automaticTier==3 && minigun1Sound.isPlaying && health>0){
			if(myRenderer.material.mainTexture==automaticTexture3){
				myRenderer.material.mainTexture=automaticTexture3b;
			}else
				myRenderer.material.mainTexture=automaticTexture3;
		}
		else if(weapon=="automatic" && automaticTier==3 && myRenderer.material.mainTexture==automaticTexture3b){
			myRenderer.material.mainTexture=automaticTexture3;
		}
		//Failsafe for beam glitch.
		if(!laserAnimation["laser"].enabled){
			if(laserRoot.localPosition.y!=-15){
				Vector3 tempLaserPosition=laserRoot.localPosition;
				tempLaserPosition.y=-15;
				laserRoot.localPosition=tempLaserPosition;
			}
		}
		//Failsafe for chainsaw idle bugging out.
		if(weapon=="sustained" && sustainedTier==1 && !chainsawIdleSound.isPlaying){
			chainsawIdleSound.Play();
		}
		else if(weapon!="sustained" && chainsawIdleSound.isPlaying || ((sustainedTier!=1) && (chainsawIdleSound.isPlaying))){
			chainsawIdleSound.Stop();		
		}
		// Walking within 2 units of levelEnd starts the exit: autopilot takes over, exitSequence
		// becomes 1 and the level-clear text shows. Demo mode is excluded here.
		if(myTransform.position.x<(levelEnd.position.x+2) && exitSequence==0 && !demoMode)
		{
			autoPilot=true;
			exitSequence=1;
			levelClearTextRenderer.enabled=true;
			levelClearTextAnimation.Play();
		}
		else if(myTransform.position.x<(levelEnd.position.x+2) && exitSequence==2)
		{
			// In the store phase, reaching the store's levelEnd (set by generateStore) starts the
			// walk into the next level.
			autoPilot=true;
			exitSequence=3;			
		}
		//Background grenade explosion animation handler.
		if(explosionTimer>=0)
		{
			// The grenade sprite grows by 1 unit per second while the white flash fades. Once the
			// flash alpha is near zero, the flash is parked at y -10.
			explosion.localScale=explosion.localScale+new Vector3(1*Time.deltaTime,1*Time.deltaTime,1*Time.deltaTime);
			Color tempFlashColor=whiteFlashRenderer.material.color;
			tempFlashColor.a=Mathf.Lerp(whiteFlashRenderer.material.color.a,0,10*Time.deltaTime);
			whiteFlashRenderer.material.color=tempFlashColor;
			if(whiteFlashRenderer.material.color.a<=0.02f)
			{
				Vector3 tempFlashPosition=whiteFlash.localPosition;
				tempFlashPosition.y=-10;
				whiteFlash.localPosition=tempFlashPosition;
			}
			// The timer advances explosionSpeed per second and each texture waits for its own
			// threshold. At 9 the frames last 1.2/9, 1.6/9, 1.2/9, 2.4/9 and 2.2/9 seconds, about
			// 0.96 seconds in total.
			explosionTimer+=explosionSpeed*Time.deltaTime;
			if(explosionRenderer.material.mainTexture==explosionTexture1)
			{
				if(explosionTimer>=1.2f)
				{
					explosionRenderer.material.mainTexture=explosionTexture2;
					explosionTimer=0;
				}
			}
			else if(explosionRenderer.material.mainTexture==explosionTexture2)
			{
				if(explosionTimer>=1.6f)
				{
					explosionRenderer.material.mainTexture=explosionTexture3;
					explosionTimer=0;
				}
			}
			else if(explosionRenderer.material.mainTexture==explosionTexture3)
			{
				if(explosionTimer>=1.2f)
				{
					explosionRenderer.material.mainTexture=explosionTexture4;
					explosionTimer=0;
				}
			}
			else if(explosionRenderer.material.mainTexture==explosionTexture4)
			{
				if(explosionTimer>=2.4f)
				{
					explosionRenderer.material.mainTexture=explosionTexture5;
					explosionTimer=0;
				}
			}
			else if(explosionRenderer.material.mainTexture==explosionTexture5)
			{
				// After the last frame, the sequence resets to the first texture, the timer goes
				// back to -1 to stop this block, and the sprite is parked at y -5.
				if(explosionTimer>=2.2f)
				{
					explosionRenderer.material.mainTexture=explosionTexture1;
					explosionTimer=-1;
					Vector3 tempExplosionPosition=explosion.localPosition;
					tempExplosionPosition.y=-5;
					explosion.localPosition=tempExplosionPosition;
				}
			}
			// During the last two frames the smoke fades by 1.6 alpha per second and drifts up 1
			// unit per second.
			if(explosionRenderer.material.mainTexture==explosionTexture4 || explosionRenderer.material.mainTexture==explosionTexture5)
			{
				Color tempExplosionColor=explosionRenderer.material.color;
				tempExplosionColor.a=explosionRenderer.material.color.a-(1.6f*Time.deltaTime);
				explosionRenderer.material.color=tempExplosionColor;
				Vector3 tempRisePosition=explosion.localPosition;
				tempRisePosition.y=explosion.localPosition.y+Time.deltaTime;
				explosion.localPosition=tempRisePosition;
			}
		}
	}
}
/// <summary>
/// Presses buttons on the player's behalf during the scripted phases. The intro walks the player
/// in. Exit phase 1 walks off and, when the wiper arrives, advances the level, saves, opens the
/// store and clears enemies. Phase 3 fades out, walks out of the store and rebuilds the next level.
/// The demo branch only follows with the camera and runs the house visit, since Update's indoor
/// code is skipped in demo mode.
/// </summary>
public void autoPilotScript ()
{
	if(introSequence==true)
	{
		// Walks toward -x until x is 0.7 or less, then returns control to touch input.
		if(myTransform.position.x>0.7f)
		{
		rightButton=1;
		}
		else
		{
		autoPilot=false;
		introSequence=false;
		}
	}
	else if(exitSequence==1)
	{
		// Keeps walking 2 units past levelEnd, then activates the wiper. The next step waits for
		// the wiper to reach local x 0.
		if(myTransform.position.x>(levelEnd.position.x-2))
		{
		rightButton=1;
		}
		else if(myTransform.position.x<=(levelEnd.position.x-2))
		{
		wiper.gameObject.active=true;
		}
		if(wiper.localPosition.x<=0)
		{
		exitSequence=2;
		autoPilot=false;
		// The level is capped at 99, which also caps every per-level scaling.
		if(level<99)
		{
		level+=1;
		}
		// Progress is saved before the store opens. generateStore moves levelStart and levelEnd
		// around the player's current spot, so the store phase has its own bounds.
		save();
		generateStore();
		levelClearTextRenderer.enabled=false;
		// Zombies are destroyed, while debris is only moved to y -10, so pooled debris objects
		// stay available.
		for(int destroyZombies=0;destroyZombies<zombieList.Length;destroyZombies++)
        {
              Destroy(zombieList[destroyZombies]);
        }
		GameObject[] debrisList=GameObject.FindGameObjectsWithTag("Debris");
		for(int destroyTrash=0;destroyTrash<debrisList.Length;destroyTrash++)
        {
			int tempTrashHeight=-10;
			Vector3 tempTrashPosition=debrisList[destroyTrash].transform.localPosition;
			tempTrashPosition.y=tempTrashHeight;
            debrisList[destroyTrash].transform.localPosition=tempTrashPosition;
        }
		}
	}
	else if(exitSequence==3)
	{
		// The fade-out starts once, when the fader is first activated, not every frame.
		if(!fader.active)
		{
		fader.active=true;
		Fadein fadeFader=(Fadein)fader.GetComponent("Fadein");
		fadeFader.fadeType="out";
		}
		if(myTransform.position.x>(levelEnd.position.x-2))
		{
		rightButton=1;
		}
		else if(myTransform.position.x<=(levelEnd.position.x-2))
		{
			// Saves again so store purchases are kept, then sends the player and camera back to
			// the start x.
			save();
			//Reset some values.
			float tempSpotA=6.09f;
			// Local x 6.09 is the player's start point; returnToMenu uses the same x as a world
			// position.
			Vector3 tempPlayerSpot=myTransform.localPosition;
			tempPlayerSpot.x=tempSpotA;
			myTransform.localPosition=tempPlayerSpot;
			int tempSpotB=0;
			Vector3 tempCameraSpot=cameraTransform.localPosition;
			tempCameraSpot.x=tempSpotB;
			cameraTransform.localPosition=tempCameraSpot;
			//Delete the old level.
			GameObject[] oldHouses=GameObject.FindGameObjectsWithTag("House");
			// Houses from the old level are destroyed and the store is parked at y -10 before
			// generateLevel builds the next row from the reset player position.
			for(int killHouse=0;killHouse<oldHouses.Length;killHouse++)
			{
				Destroy(oldHouses[killHouse]);
			}
			int deadStore=-10;
			Vector3 tempStorePosition=store.localPosition;
			tempStorePosition.y=deadStore;
			store.localPosition=tempStorePosition;
			//Generate the new level.
			levelAnnounce();
			// Resetting to exitSequence 0 with introSequence true makes the next frames run the
			// intro walk again. The fader is restarted as a fade-in.
			generateLevel();
			exitSequence=0;
			introSequence=true;
			Fadein fadeFader2=(Fadein)fader.GetComponent("Fadein");
			fadeFader2.fadeType="in";
			fadeFader2.timer=0f;
			// The first spawns of the new level come after random delays of 3.5..6 seconds on the
			// -x side and 5..7 seconds on the +x side.
			spawnCooldown=Random.Range(3.5f,6.0f);
			spawnCooldown2=Random.Range(5.0f,7.0f);
		}
	}
	else if(demoMode==true)
	{
		// In demo mode the camera follows only while the player's local x is below 0.6 and the
		// shotgun is not equipped.
		if(myTransform.localPosition.x<0.6f)
		{
			if(weapon!="shotgun")
			{
			cameraAnimation();
			}
		}
		// Repeats Update's indoor timing, because Update skips that branch in demo mode. Leaving
		// the house is done by the demo coroutine.
		if(indoors==true)
		{
			houseTimer+=Time.deltaTime;
			if(houseTimer<=0.33f)
			{
				myTransform.position=Vector3.Lerp(myTransform.position,door.position,14.0f*Time.deltaTime);
			}
			else if(houseTimer>=0.33f)
			{
				myRenderer.enabled=false;
				myAnimation.Play("idle"+animset);
				myAnimation["enter"+animset].enabled=false;
			}
			if(houseTimer>=1.4f && houseTimer<5.0f)
			{
				houseTimer=5.0f;
				HouseScript tempHouseTwo=(HouseScript)doorAnim.gameObject.GetComponent(typeof(HouseScript));
				doorAnim.gameObject.transform.Find("houseGeo").renderer.material.mainTexture=tempHouseTwo.altTexture;
				lootHouse(tempHouseTwo);
			}
		}
	}
}
	
/// <summary>
/// Waits 3 seconds and then hides the level text renderer.
/// </summary>
public IEnumerator HideLevelAnnounce ()
{	
	yield return new WaitForSeconds(3);
	levelTextRenderer.enabled=false;
}

/// <summary>
/// Waits the given number of seconds and then destroys the object. Spawns use it for dirt effects
/// and the demo uses it for speech balloons.
/// </summary>
public IEnumerator destroyAfterTimer (GameObject go,float tempTimer) {
	yield return new WaitForSeconds(tempTimer);
	Destroy(go);
}

/// <summary>
/// Lowers health (unless godMode), alternates the two hit sounds, and then either plays the hit
/// reaction with two blood drops or handles death. Death resets the saved level, updates the kill
/// and level records, sprays gore and shows the death screen after a delay. Health can go below
/// zero, and any value of zero or less counts as death.
/// </summary>
public void takeDamage(int howMuchDamage)
{
if(!godMode){
health-=howMuchDamage;
}
if(soundToggler2==0)
{
	soundToggler2=1;
	punchSound1.pitch=Random.Range(0.9f,1.1f);
	punchSound1.Play();
}
else
{
	punchSound2.pitch=Random.Range(0.9f,1.1f);
	punchSound2.Play();
	soundToggler2=0;
}
// The hit reaction restarts from time 0 so repeated hits each replay it. While it plays, Update
// halves the player's speed.
if(health>0)
{
	myAnimation["ping"+animset].normalizedTime=0.0f;
	myAnimation.Play("ping"+animset);
	//Blood.
	for(int numofparticles=1;numofparticles<3;numofparticles++)
	{
	// The loop runs twice. Each drop comes from the 15-piece blood pool and is thrown in the ±4.2
	// x range.
	Transform tempblood=shellCasingDepot.Find("blood"+whichBlood);
	tempblood.position=myTransform.position+new Vector3(Random.Range(0.1f*-1,0.1f),Random.Range(0.3f,1.0f),0);
	Vector3 tempBloodAngles=tempblood.localEulerAngles;
	tempBloodAngles.z=Random.Range(0f,360f);
	tempblood.localEulerAngles=tempBloodAngles;
	float tempBloodScale=Random.Range(0.6f,1.7f);
	tempblood.localScale=new Vector3(tempBloodScale,tempBloodScale,tempBloodScale);
	whichBlood++;
		if(whichBlood>15)
		{
		whichBlood=1;
		}
	shells.Push(tempblood);
	shellsX.Push(Random.Range(4.2f*-1,4.2f));
	shellsY.Push(Random.Range(6.1f,12.2f));
	// 777 marks the drop as velocity-oriented instead of spinning, and code 4 makes it leave a
	// puddle where it lands.
	shellsSpin.Push(777);
	shellsMaterial.Push(4);
	}
}
else
{
//OH NO YOU DIED.
PlayerPrefs.SetInt("level",0);
// Records only ever rise: each is written only when the new value beats the stored one, and a
// missing key reads as 0.
if(PlayerPrefs.GetInt("recordKills")<zombiesKilled)
{
	PlayerPrefs.SetInt("recordKills",zombiesKilled);
}
if(PlayerPrefs.GetInt("recordLevel")<level)
{
	PlayerPrefs.SetInt("recordLevel",level);
}
// The player's own death reuses the zombie headshot burst at head height, with direction 0 so the
// pieces scatter evenly both ways.
zombieHeadshot(myTransform.position+new Vector3(0,1.5f,0),0);
myRenderer.material.mainTexture=deadTexture;
myAnimation["death"].normalizedTime=0.0f;
// StopAll cuts every other clip so only the death pose plays.
myAnimation.Play("death",PlayMode.StopAll);
playerDeathSound.Play();
// Stops the AudioSource on this object.
audio.Stop();
StartCoroutine(createDeathScreen());
}
}

/// <summary>
/// Waits 2 seconds so the gore burst can play out, then places the death screen 16.5 units toward
/// -z from the camera, the same offset the demo uses for its balloons.
/// </summary>
public IEnumerator createDeathScreen () {
//Slower so that the gore spray can happen.
yield return new WaitForSeconds(2);
Transform deathScreenThingy=(Transform)Instantiate(deathScreen, cameraTransform.position+new Vector3(0,0,16.5f*-1), Quaternion.identity);
}

/// <summary>
/// Tears down a session and hands control to the title screen. It resets the player and camera,
/// destroys zombies and houses, parks debris, switches the active camera and audio listener, resets
/// both faders and the menu timer, selects the pistol, and finally clears gameActive.
/// </summary>
public void returnToMenu()
{
	// These are fixed world positions for the player and the game camera before the menu takes
	// over.
	myTransform.position=new Vector3(6.093491f,0,0);
	cameraTransform.position=new Vector3(0,0.8321476f,24.37534f);
	for(int kill=0;kill<zombieList.Length;kill++)
	{
		Destroy(zombieList[kill]);
	}
	GameObject[] debrisList=GameObject.FindGameObjectsWithTag("Debris");
	for(int destroyTrash=0;destroyTrash<debrisList.Length;destroyTrash++)
    {
		int tempTrashHeight=-10;
		Vector3 tempTrashPosition=debrisList[destroyTrash].transform.localPosition;
		tempTrashPosition.y=tempTrashHeight;
        debrisList[destroyTrash].transform.localPosition=tempTrashPosition;
    }
	GameObject[] oldHouses=GameObject.FindGameObjectsWithTag("House");
	for(int killHouse=0;killHouse<oldHouses.Length;killHouse++)
	{
	Destroy(oldHouses[killHouse]);
	}
	//Camera and audio swapping.
	menuCamera.active=true;
	// Only one AudioListener should be enabled at a time, so the game listener is turned off
	// before the menu listener is turned on.
	cameraTransform.gameObject.active=false;
	myListener.enabled=false;
	menuListener.enabled=true;
	// The game fader is set back to fade-in and deactivated, so it starts clean next time. The
	// menu fader is activated to fade the title screen in.
	Fadein fadeOutOne=(Fadein)fader.GetComponent("Fadein");
	fadeOutOne.fadeType="in";
	fadeOutOne.timer=0f;
	fader.active=false;
	Fadein fadeOutTwo=(Fadein)menuFader.GetComponent("Fadein");
	fadeOutTwo.fadeType="in";
	fadeOutTwo.timer=0f;
	menuFader.active=true;
	TitleScreenManager resetMenuScreen=menuScript;
	resetMenuScreen.timer=0f;
	// Runs while health may be zero or less, and weaponSwap skips its sound in that case.
	weaponSwap("pistol");
	gameActive=false;
}

/// <summary>
/// Counts down spawnCooldown (faster indoors) and, when it runs out, spawns one zombie on the -x
/// side, sets its stats from the level and resets the countdown. At level 1 the base delay is
/// clamp(10 - 0.5, 0.5, 12) = 9.5, and the next countdown becomes 9.5 minus up to 20%, so 7.6..9.5
/// seconds. From level 19 on the base delay reaches 0.5 and stays clamped there.
/// </summary>
public void spawnZombies()
{
	// Indoors the countdown drains hidingBonus times faster, so more zombies are waiting when the
	// player comes out.
	if(!indoors)
	{
	spawnCooldown-=Time.deltaTime;
	}
	else
	{
	spawnCooldown-=Time.deltaTime*hidingBonus;
	}
	if(spawnCooldown<=0)
	{
		int zombieDirection=-1;
		Transform zombieInstance;
		ZombieScript zombieBrainScript;
		// zombieDirection -1 puts the spawn on the -x side, and scale.x -1 gives the zombie the
		// same facing value the player uses when facing +x.
		if(Random.Range(0.0f,1.0f)>undergroundZombies)
		{
			// A walking zombie appears 4.5 units away, slightly below ground level and 0.17 toward
			// +z from the player.
			zombieInstance=(Transform)Instantiate(zombiePrefab, myTransform.position+new Vector3(4.5f*zombieDirection,0.015f*-1,0.17f), Quaternion.identity);
			int tempFlipScaleA=-1;
			Vector3 tempFlipA=zombieInstance.localScale;
			tempFlipA.x=tempFlipScaleA;
			zombieInstance.localScale=tempFlipA;
            zombieBrainScript=(ZombieScript)zombieInstance.GetComponent("ZombieScript");
            zombieBrainScript.underground=false;
		}
		else
		{
			// An emerging zombie appears 1.2..3.5 units away, plays its emerge clip and gets a
			// dirt effect that is destroyed after 3 seconds.
			zombieInstance=(Transform)Instantiate(zombiePrefab, myTransform.position+new Vector3(Random.Range(1.2f,3.5f)*zombieDirection,0.015f*-1,0.17f), Quaternion.identity);
			int tempFlipScaleB=-1;
			Vector3 tempFlipB=zombieInstance.localScale;
			tempFlipB.x=tempFlipScaleB;
			zombieInstance.localScale=tempFlipB;
			zombieInstance.gameObject.animation.Play("emerge");
			zombieBrainScript=(ZombieScript)zombieInstance.GetComponent("ZombieScript");
			zombieBrainScript.underground=true;
			Transform spawnDirt;
			spawnDirt=(Transform)Instantiate(dirtPrefab, zombieInstance.position+new Vector3(0,0,0.07f), Quaternion.identity);
			StartCoroutine(destroyAfterTimer(spawnDirt.gameObject,3.0f));	
			emergeSound.pitch=Random.Range(0.9f,1.2f);
			emergeSound.Play();
		}
		// Speed, cash value, health and attack follow the formulas described on their tuning
		// fields. Each spawn draws its own random variation.
		zombieBrainScript.moveSpeed=(minSpeed+(level*speedIncreasePerLevel))*Random.Range((1-speedRandomRange),(1+speedRandomRange));
		// The value is capped at 40 before variation. From level 5 on the base is 40, so rewards
		// range from 28 to 52.
		int tempValue=Mathf.Clamp((minValue+(level*valueIncreasePerLevel)),1,40);
		zombieBrainScript.cashValue=tempValue+Mathf.RoundToInt(Random.Range((tempValue*-1*valueRandomRange),(tempValue*valueRandomRange)));
		// Health is rounded and cast to int. With minHealth 10 and range 0.2 it lands between 8
		// and 12.
		float tempHealth=(minHealth+(level*healthIncreasePerLevel));
		zombieBrainScript.health=(int)(tempHealth+Mathf.RoundToInt(Random.Range((tempHealth*-1*healthRandomRange),(tempHealth*healthRandomRange))));
		zombieBrainScript.attackPower=minAttack+Mathf.RoundToInt(level*attackIncreasePerLevel);
		// The upper clamp (12 with the defaults) is above maxSpawnDelay, so only the lower bound
		// of minSpawnDelay matters here.
		float tempSpawnDelay=Mathf.Clamp((maxSpawnDelay-(level*spawnRateIncreasePerLevel)),minSpawnDelay,(maxSpawnDelay+(maxSpawnDelay*spawnRateRandomRange)));
		// The random part only shortens the delay, by up to spawnRateRandomRange of it, and the
		// result is clamped to minSpawnDelay..maxSpawnDelay.
		spawnCooldown=Mathf.Clamp(((tempSpawnDelay)+(Random.Range((tempSpawnDelay)*-1*spawnRateRandomRange,0))),minSpawnDelay,maxSpawnDelay);
		// Refreshing right after the spawn makes the new zombie targetable by the next shot.
		updateZombieList();
	}
}

/// <summary>
/// Mirrors spawnZombies for the +x side with its own countdown, flipping zombies to scale.x 1 and
/// scaling the reset delay by rightLeftBias.
/// </summary>
public void spawnZombies2()
{
	if(!indoors)
	{
	spawnCooldown2-=Time.deltaTime;
	}
	else
	{
	spawnCooldown2-=Time.deltaTime*hidingBonus;
	}
	// Positions, pop-up behaviour and stats follow the same rules as the -x spawner, with positive
	// offsets.
	if(spawnCooldown2<=0)
	{
		int zombieDirection=1;
		Transform zombieInstance;
		ZombieScript zombieBrainScript;
		if(Random.Range(0.0f,1.0f)>undergroundZombies)
		{
			zombieInstance=(Transform)Instantiate(zombiePrefab, myTransform.position+new Vector3(4.5f*zombieDirection,0.015f*-1,0.17f), Quaternion.identity);	
			int tempFlipScaleA=1;
			Vector3 tempFlipA=zombieInstance.localScale;
			tempFlipA.x=tempFlipScaleA;
			zombieInstance.localScale=tempFlipA;
			zombieBrainScript=(ZombieScript)zombieInstance.GetComponent("ZombieScript");
			zombieBrainScript.underground=false;
		}
		else
		{
			zombieInstance=(Transform)Instantiate(zombiePrefab, myTransform.position+new Vector3(Random.Range(1.2f,3.5f)*zombieDirection,0.015f*-1,0.17f), Quaternion.identity);
			int tempFlipScaleB=1;
			Vector3 tempFlipB=zombieInstance.localScale;
			tempFlipB.x=tempFlipScaleB;
			zombieInstance.localScale=tempFlipB;
			zombieInstance.gameObject.animation.Play("emerge");
			zombieBrainScript=(ZombieScript)zombieInstance.GetComponent("ZombieScript");
			zombieBrainScript.underground=true;
			Transform spawnDirt;
			spawnDirt=(Transform)Instantiate(dirtPrefab, zombieInstance.position+new Vector3(0,0,0.07f), Quaternion.identity);
			StartCoroutine(destroyAfterTimer(spawnDirt.gameObject,3.0f));	
			emergeSound.pitch=Random.Range(0.9f,1.2f);
			emergeSound.Play();
		}
		// Fetches the same ZombieScript component again to set the stats.
		ZombieScript zombieScript=(ZombieScript)zombieInstance.GetComponent("ZombieScript");
		zombieScript.moveSpeed=(minSpeed+(level*speedIncreasePerLevel))*Random.Range((1-speedRandomRange),(1+speedRandomRange));
		int tempValue=Mathf.Clamp((minValue+(level*valueIncreasePerLevel)),1,40);
		zombieScript.cashValue=tempValue+Mathf.RoundToInt(Random.Range((tempValue*-1*valueRandomRange),(tempValue*valueRandomRange)));
		float tempHealth=(minHealth+(level*healthIncreasePerLevel));
		zombieScript.health=(int)(tempHealth+Mathf.RoundToInt(Random.Range((tempHealth*-1*healthRandomRange),(tempHealth*healthRandomRange))));
		zombieScript.attackPower=minAttack+Mathf.RoundToInt(level*attackIncreasePerLevel);
		float tempSpawnDelay=Mathf.Clamp((maxSpawnDelay-(level*spawnRateIncreasePerLevel)),minSpawnDelay,(maxSpawnDelay+(maxSpawnDelay*spawnRateRandomRange)));
		// rightLeftBias is applied before the clamp. At level 1 the 7.6..9.5 second range becomes
		// about 4.9..6.2 seconds.
		spawnCooldown2=Mathf.Clamp(((tempSpawnDelay)+(Random.Range((tempSpawnDelay)*-1*spawnRateRandomRange,0)))*rightLeftBias,minSpawnDelay,maxSpawnDelay);
		updateZombieList();
	}
}

/// <summary>
/// Fires one shot of the current weapon if it has ammo: it uses ammo, sets the cooldown, ejects a
/// pooled casing where the weapon has one, damages targets, refreshes the ammo HUD and plays
/// sounds. Pistol, shotgun and automatic hit only the nearest zombie in front. Explosive hits every
/// zombie in a band in front, and sustained hits every zombie within its range. With no ammo it
/// dry-fires and locks firing for 3 seconds.
/// </summary>
public void fireBullet()
{
Transform target;
GameObject currentTarget=null;
// Starts at 1000 so any faced zombie closer than that becomes the first candidate.
float currentClosestDistance=1000.0f;
float currentBestDistance=0.0f;
ZombieScript gunTarget;
// The ammo check is part of each weapon's condition, so an empty weapon falls through to the
// dry-fire branch at the end.
if(weapon=="pistol" && pistolAmmo>0)
{
	pistolAmmo-=1;
	fireCooldown=0.18f;
	// Takes the next of 18 pooled casings and moves it to the ejection point, mirrored by the
	// facing sign.
	target=shellCasingDepot.Find("shell"+whichShell);
	target.position=shellReference.position+new Vector3(0.3f*myTransform.localScale.x,0.18f,0.1f*-1);
	target.rotation = Quaternion.identity;
	whichShell+=1;
	if(whichShell>18){
	whichShell=1;
	}
	// The casing is thrown toward the back with x speed 1.7..3.7 times facing, y speed 5.1..7.2
	// and a spin, and code 1 makes it bounce once and vanish.
	shells.Push(target);
	shellsX.Push(Random.Range(1.7f,3.7f)*myTransform.localScale.x);
	shellsY.Push(Random.Range(5.1f,7.2f));
	shellsSpin.Push(Random.Range(1.7f*-1,5.1f*-1)*myTransform.localScale.x);
	shellsMaterial.Push(1);
	// Distance is player x minus zombie x. Multiplied by scale.x it is positive only for zombies
	// in front: facing -x (scale 1) with the player at 0 and a zombie at -3 gives 3, a hit
	// candidate.
	for(int closestTarget=0;closestTarget<zombieList.Length;closestTarget++)
	{
		//Closest target the player is facing.
		if(zombieList[closestTarget])
		{
			currentBestDistance = myTransform.position.x - zombieList[closestTarget].transform.position.x;
			if(currentBestDistance*myTransform.localScale.x>0)
			{
				if(((currentBestDistance*myTransform.localScale.x)<currentClosestDistance))
				{
					currentTarget=zombieList[closestTarget];
					currentClosestDistance=Mathf.Abs(currentBestDistance);
				}
			}
		}
	}
	// No zombie in front means the shot is spent without damage.
	if(currentTarget)
	{
		gunTarget=(ZombieScript)currentTarget.GetComponent("ZombieScript");
		gunTarget.dealDamage((int)pistolDamage[pistolTier-1],"soft");
	}
	ammoDisplay();
	// Tier 3 uses its own pair of sounds. Every tier alternates between two sources with a small
	// random pitch change.
	if(pistolTier==3)
	{
		if(soundToggler==0)
		{
		handgun2aSound.pitch=Random.Range(0.9f,1.1f);
		handgun2aSound.Play();
		soundToggler=1;
		}
		else
		{
		handgun2bSound.pitch=Random.Range(0.9f,1.1f);
		handgun2bSound.Play();
		soundToggler=0;
		}
	}
	else
	{
		if(soundToggler==0)
		{
		handgun1Sound.pitch=Random.Range(0.9f,1.1f);
		handgun1Sound.Play();
		soundToggler=1;
		}
		else
		{
		handgun1bSound.pitch=Random.Range(0.9f,1.1f);
		handgun1bSound.Play();
		soundToggler=0;
		}
	}
}
else if(weapon=="shotgun" && shotgunAmmo>0)
{
	int calculateShotgunDamage;
	shotgunAmmo-=1;
	fireCooldown=0.4f;
	// Only two shotgun shells are pooled, so the shotgun reuses them on alternate shots.
	target=shellCasingDepot.Find("shotty"+whichShotty);
	target.position=shellReference.position+new Vector3((0.8f*myTransform.localScale.x),0.18f,0.1f);
	target.rotation = Quaternion.identity;
	whichShotty+=1;
	if(whichShotty>2){
	whichShotty=1;
	}
	shells.Push(target);
	shellsX.Push(Random.Range(1.7f,3.7f)*myTransform.localScale.x);
	shellsY.Push(Random.Range(6.1f,8.2f));
	shellsSpin.Push(Random.Range(3.7f*-1,5.1f*-1)*myTransform.localScale.x);
	shellsMaterial.Push(1);
	for(int shottyClose=0;shottyClose<zombieList.Length;shottyClose++)
	{
		//Closest target the player is facing.
		if(zombieList[shottyClose])
		{
			currentBestDistance = myTransform.position.x - zombieList[shottyClose].transform.position.x;
			if(currentBestDistance*myTransform.localScale.x>0)
			{
				if(((currentBestDistance*myTransform.localScale.x)<currentClosestDistance))
				{
					currentTarget=zombieList[shottyClose];
					currentClosestDistance=Mathf.Abs(currentBestDistance);
				}
			}
		}
	}
	// Targets the nearest zombie in front, the same way as the pistol.
	if(currentTarget)
	{
		calculateShotgunDamage=(int)shotgunDamage[shotgunTier-1];
		gunTarget=(ZombieScript)currentTarget.GetComponent("ZombieScript");
		// Damage is 5 times the tier value minus 5 per unit of distance, clamped to 1..100. Tier 1
		// (3) deals 15 - round(5d): 10 at 1 unit and the minimum of 1 from about 2.8 units.
		gunTarget.dealDamage(Mathf.Clamp(calculateShotgunDamage+(calculateShotgunDamage*4)-(Mathf.RoundToInt(currentClosestDistance*5)),1,100),"soft");
	}
	ammoDisplay();
	// The integer overload returns 0 or 1, so each shotgun sound is picked half the time.
	if(Random.Range(0,2)==0)
	{
	shotgun1Sound.Play();
	}
	else
	{
	shotgun2Sound.Play();
	}
}
else if(weapon=="automatic" && automaticAmmo>0)
{
	automaticAmmo-=1;
	// The rate of fire comes from the tier table. autofire makes a held touch fire again as soon
	// as this runs out.
	fireCooldown=(float)automaticROF[automaticTier-1];
	target=shellCasingDepot.Find("shell"+whichShell);
	// Tier 1 ejects from the pistol's spot. Higher tiers eject further forward at a different
	// depth.
	if(automaticTier==1)
	{
	target.position=shellReference.position+new Vector3(0.3f*myTransform.localScale.x,0.18f,0.1f*-1);
	}
	else
	{
	target.position=shellReference.position+new Vector3(0.9f*myTransform.localScale.x,0,0.1f);
	}
	target.rotation = Quaternion.identity;
	whichShell+=1;
	if(whichShell>18){
	whichShell=1;
	}
	shells.Push(target);
	shellsX.Push(Random.Range(1.7f,3.7f)*myTransform.localScale.x);
	shellsY.Push(Random.Range(5.1f,7.2f));
	shellsSpin.Push(Random.Range(1.7f*-1,5.1f*-1)*myTransform.localScale.x);
	shellsMaterial.Push(1);
	for(int closestTargetAuto=0;closestTargetAuto<zombieList.Length;closestTargetAuto++)
	{
		//Closest target the player is facing.
		if(zombieList[closestTargetAuto])
		{
			currentBestDistance = myTransform.position.x - zombieList[closestTargetAuto].transform.position.x;
			if(currentBestDistance*myTransform.localScale.x>0)
			{
				if(((currentBestDistance*myTransform.localScale.x)<currentClosestDistance))
				{
					currentTarget=zombieList[closestTargetAuto];
					currentClosestDistance=Mathf.Abs(currentBestDistance);
				}
			}
		}
	}
	if(currentTarget)
	{
		gunTarget=(ZombieScript)currentTarget.GetComponent("ZombieScript");
		gunTarget.dealDamage((int)automaticDamage[automaticTier-1],"soft");
	}
	ammoDisplay();
	// Tier 3 replays one sound each shot, and Update reads isPlaying on that sound to animate the
	// texture.
	if(automaticTier==3)
	{
		//Minigun
		minigun1Sound.pitch=Random.Range(0.9f,1.1f);
		minigun1Sound.Play();
	}
	else if(soundToggler==0)
	{
		automatic1Sound.pitch=Random.Range(0.9f,1.1f);
		automatic1Sound.Play();
		soundToggler=1;
	}
	else
	{
		automatic1bSound.pitch=Random.Range(0.9f,1.1f);
		automatic1bSound.Play();
		soundToggler=0;
	}
}
else if(weapon=="explosive" && explosiveAmmo>0)
{
	explosiveAmmo-=1;
	fireCooldown=0.55f;
	// Blast sprite scale grows with tier: 1.5, 2.1, 2.7.
	if(explosiveTier==1)
	{
		generateExplosion(new Vector3(1.5f,1.5f,1.5f));
	}
	else if(explosiveTier==2)
	{
		generateExplosion(new Vector3(2.1f,2.1f,2.1f));
	}
	else if(explosiveTier==3)
	{
		generateExplosion(new Vector3(2.7f,2.7f,2.7f));
	}
	// Every zombie in the band takes damage, not only the nearest one.
	for(int closestTargetTwo=0;closestTargetTwo<zombieList.Length;closestTargetTwo++)
	{
		if(zombieList[closestTargetTwo])
		{
			currentBestDistance = myTransform.position.x - zombieList[closestTargetTwo].transform.position.x;
			// The band in front runs from 2.6-0.8*tier to 2.7+0.8*tier units: 1.8..3.5 at tier 1,
			// 1.0..4.3 at tier 2 and 0.2..5.1 at tier 3. It is centred near the 2.7 units where
			// generateExplosion draws the blast.
			if(currentBestDistance*myTransform.localScale.x>2.6f-(0.8f*explosiveTier))
			{
				if(((currentBestDistance*myTransform.localScale.x)<(2.7f+(0.8f*explosiveTier))))
				{
					gunTarget=(ZombieScript)zombieList[closestTargetTwo].GetComponent("ZombieScript");
					gunTarget.dealDamage((int)explosiveDamage[explosiveTier-1],"explosive");
				}
			}
		}
	}	
	ammoDisplay();
	explosionSound.pitch=Random.Range(0.9f,1.1f);
	explosionSound.Play();
}
else if(weapon=="sustained" && sustainedAmmo>0)
{
	sustainedAmmo-=1;
	fireCooldown=0.1f;
	// The tier sets both the reach and the damage type string sent to dealDamage: chainsaw, fire
	// or laser.
	float sustainedRangeHold=(float)sustainedRange[sustainedTier-1];
	string sustainedNoiseHold=null;
	if(sustainedTier==1)
	{
		sustainedNoiseHold="chainsaw";
	}
	else if(sustainedTier==2)
	{
		sustainedNoiseHold="fire";
	}
	else if(sustainedTier==3)
	{
		sustainedNoiseHold="laser";
	}
	// Every zombie in front within reach is hit on each 0.1 second tick. A chainsaw hit also slows
	// the player through chainsawingSomething.
	for(int closestTargetSustained=0;closestTargetSustained<zombieList.Length;closestTargetSustained++)
	{
		if(zombieList[closestTargetSustained])
		{
			currentBestDistance = myTransform.position.x - zombieList[closestTargetSustained].transform.position.x;
			if(currentBestDistance*myTransform.localScale.x>0)
			{
				if(((currentBestDistance*myTransform.localScale.x)<sustainedRangeHold))
				{
					gunTarget=(ZombieScript)zombieList[closestTargetSustained].GetComponent("ZombieScript");
					gunTarget.dealDamage((int)sustainedDamage[sustainedTier-1],sustainedNoiseHold);
					if(sustainedNoiseHold=="chainsaw")
					{
					chainsawingSomething=true;
					}
				}
			}
		}
	}
	// The tier-3 beam is drawn from the ejection point and flipped to the player's facing.
	if(sustainedTier==3)
	{
		laserRoot.position=shellReference.position;
		Vector3 tempLaserScale=laserRoot.localScale;
		tempLaserScale.x=myTransform.localScale.x;
		laserRoot.localScale=tempLaserScale;
		// If the beam is already playing, it is rewound to 0.1 so a held trigger keeps it alive
		// instead of restarting it.
		if(laserAnimation["laser"].enabled==true)
		{
			laserAnimation["laser"].normalizedTime=0.1f;
		}else
			laserAnimation.Play();
	}	
	ammoDisplay();
	// The chainsaw bite replays every tick at a random volume and pitch.
	if(sustainedTier==1)
	{
		chainsawSound.volume=Random.Range(0.6f,0.8f);
		chainsawSound.pitch=Random.Range(1.0f,1.1f);
		chainsawSound.Play();
	}
	else if(sustainedTier==2)
	{
	//Flamer.
		if(!flamerLoopSound.isPlaying)
		{
			// The flamer and laser loops start once with a burst sound and keep playing until the
			// fire-release step in Update or weaponSwap stops them.
			flamerLoopSound.Play();
			flamerBurstSound.pitch=Random.Range(0.9f,1.1f);
			flamerBurstSound.Play();
		}
	}
	else if(sustainedTier==3)
	{
	//Radioactive laser.
		if(!laserLoopSound.isPlaying)
		{
			laserLoopSound.Play();
			laserBurstSound.pitch=Random.Range(0.9f,1.1f);
			laserBurstSound.Play();
		}
	}
}
else
{
	// A dry fire locks firing for 3 seconds and stops both fire clips so the arm does not keep
	// playing the shot.
	fireCooldown=3.0f;
	dryFireSound.Play();
	myAnimation["fire"+animset].enabled=false;
	myAnimation["runningfire"+animset].enabled=false;
}
}

/// <summary>
/// Moves every tracked piece by its stored velocity, spins it or turns it along its flight, applies
/// gravity of 35 units per second squared, and handles landing at y 0.08 or lower by its code.
/// Landed pieces are moved to y -5 and their entries are removed from all five arrays.
/// </summary>
public void animateParticles()
{
Transform currentParticle;
float currentSpeedX;
float currentSpeedY;
float currentSpin;
int currentParticleMat;
Transform tempshell;
float tempSpeedMod;
Vector3 tempParticleAngles;
Vector3 tempParticlePosition;
// The bound is read again on each iteration because entries are removed inside the loop.
for(int animateCount=0;animateCount<shells.length;animateCount++)
{
// The Arrays hold boxed values of mixed types (ints such as 777 and floats), so Convert brings
// each back to the type needed.
currentParticleMat=System.Convert.ToInt32(shellsMaterial[animateCount]);
if(currentParticleMat!=6){
currentParticle=(Transform)shells[animateCount];
currentSpeedX=System.Convert.ToSingle(shellsX[animateCount]);
currentSpeedY=System.Convert.ToSingle(shellsY[animateCount]);
currentSpin=System.Convert.ToSingle(shellsSpin[animateCount]);
//Handle movements of the pseudoparticles.
currentParticle.Translate(currentSpeedX*Time.deltaTime,currentSpeedY*Time.deltaTime,0,Space.World);
// A real spin is given in turns per second, which is why it is multiplied by 360.
if(currentSpin!=777)
{
currentParticle.Rotate(0,0,currentSpin*360*Time.deltaTime);
}
//Use Y speed to determine how high the object has been thrown.  Up to 20 is the max, so divide by two for direction calc.
else if(currentSpeedX>0)
{
// Pieces moving toward +x get an angle from 180 to 360 based on y speed: y speed 10 gives 360, 0
// gives 270 and -10 gives 180. Speeds beyond ±10 are clamped.
tempSpeedMod=Mathf.Clamp(currentSpeedY+10,0,20)/2;
float tempRotation=(tempSpeedMod*18)+180;
tempParticleAngles=currentParticle.localEulerAngles;
tempParticleAngles.z=tempRotation;
currentParticle.localEulerAngles=tempParticleAngles;
}
else
{
// Pieces moving toward -x, or not moving in x, get 0 to 180: y speed 10 gives 0, 0 gives 90 and
// -10 gives 180.
tempSpeedMod=Mathf.Clamp(currentSpeedY-10,-20,0)/2;
float tempRotationB=tempSpeedMod*-18;
tempParticleAngles=currentParticle.localEulerAngles;
tempParticleAngles.z=tempRotationB;
currentParticle.localEulerAngles=tempParticleAngles;
}
// Gravity is stored back into the array, because the local copy is not written back.
shellsY[animateCount]=currentSpeedY-(35*Time.deltaTime);
//Handle landing.
if(currentParticleMat==1)
{
	// A casing landing no faster than 8 downward is removed. A faster one is put back on the
	// ground and bounces at half speed: hitting at -12 sends it up at 6, and the next landing at
	// about -6 removes it.
	if(currentParticle.position.y<=0.08f && currentSpeedY>=-8)
	{
		//THD - Shell casings.  Bounce then asplode.
		int positionMagic=-5;
		tempParticlePosition=currentParticle.position;
		tempParticlePosition.y=positionMagic;
		currentParticle.position=tempParticlePosition;
		shells.RemoveAt(animateCount);
		shellsX.RemoveAt(animateCount);
		shellsY.RemoveAt(animateCount);
		shellsSpin.RemoveAt(animateCount);
		shellsMaterial.RemoveAt(animateCount);
	}
	else if(currentParticle.position.y<=0.08f)
	{
		float hitComparison=0.08f;
		tempParticlePosition=currentParticle.position;
		tempParticlePosition.y=hitComparison;
		currentParticle.position=tempParticlePosition;
		shellsY[animateCount]=currentSpeedY*-0.5f;
	}
}
else if(currentParticleMat==2)
{
	if(currentParticle.position.y<=0.08f)
	{
		//INC - Meat piles.  Go vertical then disappear.
		tempshell=shellCasingDepot.Find("pile"+whichMeatPile);
		// Meat, bone and puddle pieces place the next pooled ground decal at the landing x, just
		// under the ground and 0.1 further back in z, with no rotation.
		tempshell.position=currentParticle.position;
		tempParticlePosition=tempshell.position;
		tempParticlePosition.y=0.02f*-1;
		tempshell.position=tempParticlePosition;
		tempParticlePosition=tempshell.position;
		tempParticlePosition.z=tempshell.position.z+0.1f;
		tempshell.position=tempParticlePosition;
		tempshell.rotation = Quaternion.identity;
		whichMeatPile+=1;
		if(whichMeatPile>5){
		whichMeatPile=1;
		}
		int meatMagic=-5;
		tempParticlePosition=currentParticle.position;
		tempParticlePosition.y=meatMagic;
		currentParticle.position=tempParticlePosition;
		shells.RemoveAt(animateCount);
		shellsX.RemoveAt(animateCount);
		shellsY.RemoveAt(animateCount);
		shellsSpin.RemoveAt(animateCount);
		shellsMaterial.RemoveAt(animateCount);
		// continue skips the rest of the loop for this entry now that its slot holds the next
		// entry.
		continue;
	}
}
else if(currentParticleMat==3)
{
	if(currentParticle.position.y<=0.08f)
	{
		//INC - Bone piles.  Go vertical then disappear.
		tempshell=shellCasingDepot.Find("bonepile"+whichBonepile);
		tempshell.position=currentParticle.position;
		tempParticlePosition=tempshell.position;
		tempParticlePosition.y=0.02f*-1;
		tempshell.position=tempParticlePosition;
		tempParticlePosition=tempshell.position;
		tempParticlePosition.z=tempshell.position.z+0.1f;
		tempshell.position=tempParticlePosition;
		tempshell.rotation = Quaternion.identity;
		whichBonepile+=1;
		if(whichBonepile>5){
		whichBonepile=1;
		}
		int boneMagic=-5;
		tempParticlePosition=currentParticle.position;
		tempParticlePosition.y=boneMagic;
		currentParticle.position=tempParticlePosition;
		shells.RemoveAt(animateCount);
		shellsX.RemoveAt(animateCount);
		shellsY.RemoveAt(animateCount);
		shellsSpin.RemoveAt(animateCount);
		shellsMaterial.RemoveAt(animateCount);
		continue;
	}
}
else if(currentParticleMat==4)
{
	// Puddles come from a pool of 15 and the other ground decals from pools of 5, so the oldest
	// decal is reused when the pool wraps.
	if(currentParticle.position.y<=0.08f)
	{
		//INC - Puddles.  Go vertical then disappear.
		tempshell=shellCasingDepot.Find("puddle"+whichPuddle);
		tempshell.position=currentParticle.position;
		tempParticlePosition=tempshell.position;
		tempParticlePosition.y=0.02f*-1;
		tempshell.position=tempParticlePosition;
		tempParticlePosition=tempshell.position;
		tempParticlePosition.z=tempshell.position.z+0.1f;
		tempshell.position=tempParticlePosition;
		tempshell.rotation = Quaternion.identity;
		whichPuddle+=1;
		if(whichPuddle>15){
		whichPuddle=1;
		}
		int puddleMagic=-5;
		tempParticlePosition=currentParticle.position;
		tempParticlePosition.y=puddleMagic;
		currentParticle.position=tempParticlePosition;
		shells.RemoveAt(animateCount);
		shellsX.RemoveAt(animateCount);
		shellsY.RemoveAt(animateCount);
		shellsSpin.RemoveAt(animateCount);
		shellsMaterial.RemoveAt(animateCount);
		continue;
	}
}
else if(currentParticleMat==5)
{
	// Code 5 pieces leave no decal.
	if(currentParticle.position.y<=0.08f)
	{
		//THD - limbs.  Bounce then dissolve.
		int limbMagic=-5;
		tempParticlePosition=currentParticle.position;
		tempParticlePosition.y=limbMagic;
		currentParticle.position=tempParticlePosition;
		shells.RemoveAt(animateCount);
		shellsX.RemoveAt(animateCount);
		shellsY.RemoveAt(animateCount);
		shellsSpin.RemoveAt(animateCount);
		shellsMaterial.RemoveAt(animateCount);
		continue;
	}
}
}
}
}

/// <summary>
/// Eases the camera toward a target each frame at a rate of 5.5 times delta time. Outside, the
/// target is 0.7 units ahead of the player's facing at height 0.83, clamped to 3 units inside the
/// level bounds. Inside a house, the target is the door marker at height 1.1.
/// </summary>
public void cameraAnimation()
{
	Vector3 cameraPosition;
	//Lateral camera movement.
	if(!indoors)
	{
		// scale.x 1 means facing -x, so the camera leads toward -x and the player sees more of
		// what lies ahead.
		if(myTransform.localScale.x==1)
		{
			float moveCameraAX=Mathf.Lerp(cameraTransform.position.x, myTransform.position.x-0.7f, 5.5f * Time.deltaTime);
			cameraPosition=cameraTransform.position;
			cameraPosition.x=moveCameraAX;
			cameraTransform.position=cameraPosition;
			float moveCameraAY=Mathf.Lerp(cameraTransform.position.y, 0.8321476f, 5.5f * Time.deltaTime);
			cameraPosition=cameraTransform.position;
			cameraPosition.y=moveCameraAY;
			cameraTransform.position=cameraPosition;
		}
		else
		{
			float moveCameraDX=Mathf.Lerp(cameraTransform.position.x, myTransform.position.x+0.7f, 5.5f * Time.deltaTime);
			cameraPosition=cameraTransform.position;
			cameraPosition.x=moveCameraDX;
			cameraTransform.position=cameraPosition;
			float moveCameraDY=Mathf.Lerp(cameraTransform.position.y, 0.8321476f, 5.5f * Time.deltaTime);
			cameraPosition=cameraTransform.position;
			cameraPosition.y=moveCameraDY;
			cameraTransform.position=cameraPosition;
		}
		//Prevent going out of bounds.
		if(cameraTransform.position.x>(levelStart.position.x-3))
		{
			// The camera is kept between levelEnd+3 and levelStart-3, so the view never goes past
			// the ends of the level.
			float boundaryMagicL=levelStart.position.x-3;
			cameraPosition=cameraTransform.position;
			cameraPosition.x=boundaryMagicL;
			cameraTransform.position=cameraPosition;
		}
		else if(cameraTransform.position.x<(levelEnd.position.x+3))
		{
			float boundaryMagicR=levelEnd.position.x+3;
			cameraPosition=cameraTransform.position;
			cameraPosition.x=boundaryMagicR;
			cameraTransform.position=cameraPosition;
		}
	}
	else
	{
		float moveCameraDX=Mathf.Lerp(cameraTransform.position.x, door.position.x, 5.5f * Time.deltaTime);
		cameraPosition=cameraTransform.position;
		cameraPosition.x=moveCameraDX;
		cameraTransform.position=cameraPosition;
		float moveCameraDY=Mathf.Lerp(cameraTransform.position.y, 1.1f, 5.5f * Time.deltaTime);
		cameraPosition=cameraTransform.position;
		cameraPosition.y=moveCameraDY;
		cameraTransform.position=cameraPosition;
	}
}

/// <summary>
/// Two sidewalk tiles 16 units apart leapfrog the camera: a tile 8 or more units away on one side
/// jumps 16 units to the other. With the camera at x -10 and tile 1 at 0, the gap is 10, so tile 1
/// moves to -16. The else-if chain moves at most one tile per frame.
/// </summary>
public void endlessSidewalk()
{
	Vector3 sidewalkPosition;
	if((sidewalk1.position.x-cameraTransform.position.x)>=8)
	{
		float sidewalkHoldX=sidewalk1.position.x-16;
		sidewalkPosition=sidewalk1.position;
		sidewalkPosition.x=sidewalkHoldX;
		sidewalk1.position=sidewalkPosition;
	}
	else if((sidewalk1.position.x-cameraTransform.position.x)<(-8))
	{
		float sidewalkHoldY=sidewalk1.position.x+16;
		sidewalkPosition=sidewalk1.position;
		sidewalkPosition.x=sidewalkHoldY;
		sidewalk1.position=sidewalkPosition;
	}
	else if((sidewalk2.position.x-cameraTransform.position.x)>=8)
	{
		float sidewalkHoldZ=sidewalk2.position.x-16;
		sidewalkPosition=sidewalk2.position;
		sidewalkPosition.x=sidewalkHoldZ;
		sidewalk2.position=sidewalkPosition;
	}
	else if((sidewalk2.position.x-cameraTransform.position.x)<(-8))
	{
		float sidewalkHoldW=sidewalk2.position.x+16;
		sidewalkPosition=sidewalk2.position;
		sidewalkPosition.x=sidewalkHoldW;
		sidewalk2.position=sidewalkPosition;
	}
}

/// <summary>
/// Plays one of two death sounds and throws nine pieces from whatPosition: a brain, two spleens in
/// opposite x ranges, four blood drops, an organ and an eyeball. whatDirection is added to each x
/// speed to push the whole spray one way.
/// </summary>
public void zombieHeadshot(Vector3 whatPosition,float whatDirection)
{
if(Random.Range(0,2)==0)
{
zombieDeath1Sound.Play();
}
else
{
zombieDeath2Sound.Play();
}
Transform tempPiece;
Vector3 tempAngles;
// Each piece takes the next object from its pool, gets a small random offset, random rotation and
// scale, and is then pushed with its velocity, spin and landing code onto all five arrays
// together.
tempPiece=shellCasingDepot.Find("brains"+whichBrain);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.1f*-1,0.1f),Random.Range(0.1f*-1,0.1f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodder=Random.Range(1.3f,1.8f);
tempPiece.localScale=new Vector3(tempsplodder,tempsplodder,tempsplodder);
whichBrain++;
if(whichBrain>5)
{
whichBrain=1;
}
// Brains get code 2 and leave a meat pile when they land.
shells.Push(tempPiece);
shellsX.Push(Random.Range(2.2f*-1,2.2f)+whatDirection);
shellsY.Push(Random.Range(6.1f,11.2f));
shellsSpin.Push(Random.Range(3.2f*-1,3.3f));
shellsMaterial.Push(2);
// The two spleens take consecutive pool entries, the first thrown toward +x (0.2..3.2) and the
// second toward -x, and both use code 5 to vanish on landing.
tempPiece=shellCasingDepot.Find("spleen"+whichSpleen);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.1f*-1,0.1f),Random.Range(0.1f*-1,0.1f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodderB=Random.Range(1.1f,1.5f);
tempPiece.localScale=new Vector3(tempsplodderB,tempsplodderB,tempsplodderB);
whichSpleen++;
if(whichSpleen>5)
{
whichSpleen=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(0.2f,3.2f)+whatDirection);
shellsY.Push(Random.Range(4.1f,7.2f));
shellsSpin.Push(Random.Range(1.2f*-1,1.3f*-1));
shellsMaterial.Push(5);
tempPiece=shellCasingDepot.Find("spleen"+whichSpleen);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.1f*-1,0.1f),Random.Range(0.1f*-1,0.1f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodderC=Random.Range(1.1f,1.5f);
tempPiece.localScale=new Vector3(tempsplodderC,tempsplodderC,tempsplodderC);
whichSpleen++;
if(whichSpleen>5)
{
whichSpleen=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(3.2f*-1,0.2f*-1)+whatDirection);
shellsY.Push(Random.Range(4.1f,7.2f));
shellsSpin.Push(Random.Range(1.2f*-1,1.3f*-1));
shellsMaterial.Push(5);
// The loop runs four times, drawing four drops from the 15-piece blood pool.
for(int particleBlood=1;particleBlood<5;particleBlood++)
{
tempPiece=shellCasingDepot.Find("blood"+whichBlood);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.1f*-1,0.1f),Random.Range(0.1f*-1,0.1f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodderD=Random.Range(0.6f,1.7f);
tempPiece.localScale=new Vector3(tempsplodderD,tempsplodderD,tempsplodderD);
whichBlood++;
if(whichBlood>15)
{
whichBlood=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(4.2f*-1,4.2f)+whatDirection);
shellsY.Push(Random.Range(6.1f,12.2f));
shellsSpin.Push(777);
shellsMaterial.Push(4);
}
tempPiece=shellCasingDepot.Find("organ"+whichOrgan);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.1f*-1,0.1f),Random.Range(0.1f*-1,0.1f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodderE=Random.Range(1.0f,1.3f);
tempPiece.localScale=new Vector3(tempsplodderE,tempsplodderE,tempsplodderE);
whichOrgan++;
if(whichOrgan>5)
{
whichOrgan=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(4.2f*-1,4.2f)+whatDirection);
shellsY.Push(Random.Range(8.1f,10.2f));
shellsSpin.Push(Random.Range(3.2f*-1,1.3f*-1));
shellsMaterial.Push(2);
tempPiece=shellCasingDepot.Find("eyeball"+whichEyeball);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.1f*-1,0.1f),Random.Range(0.1f*-1,0.1f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
// Both bounds are 1.7, so eyeballs always get scale 1.7.
float tempsplodderF=Random.Range(1.7f,1.7f);
tempPiece.localScale=new Vector3(tempsplodderF,tempsplodderF,tempsplodderF);
whichEyeball++;
if(whichEyeball>5)
{
whichEyeball=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(4.2f*-1,4.2f)+whatDirection);
shellsY.Push(Random.Range(8.1f,10.2f));
shellsSpin.Push(Random.Range(3.2f*-1,1.3f*-1));
shellsMaterial.Push(2);
}
/// <summary>
/// A larger burst than zombieHeadshot with higher launch speeds, up to 17.2 upward. It throws a
/// brain, an eyeball, two spleens, four blood drops, three organs and one limb. The limb uses code
/// 3 and leaves a bone pile. No sound is played here.
/// </summary>
public void goreBomb(Vector3 whatPosition,float whatDirection)
{
Transform tempPiece;
Vector3 tempAngles;
tempPiece=shellCasingDepot.Find("brains"+whichBrain);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.1f*-1,0.1f),Random.Range(0.1f*-1,0.1f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodder=Random.Range(1.3f,1.4f);
tempPiece.localScale=new Vector3(tempsplodder,tempsplodder,tempsplodder);
whichBrain++;
if(whichBrain>5)
{
whichBrain=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(2.2f*-1,2.2f)+whatDirection);
// The wide y range (6.1..17.2) spreads pieces from low hops to high arcs.
shellsY.Push(Random.Range(6.1f,17.2f));
shellsSpin.Push(Random.Range(3.2f*-1,3.3f));
shellsMaterial.Push(2);
tempPiece=shellCasingDepot.Find("eyeball"+whichEyeball);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.1f*-1,0.1f),Random.Range(0.1f*-1,0.1f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodderF=Random.Range(1.7f,1.7f);
tempPiece.localScale=new Vector3(tempsplodderF,tempsplodderF,tempsplodderF);
whichEyeball++;
if(whichEyeball>5)
{
whichEyeball=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(4.2f*-1,4.2f)+whatDirection);
shellsY.Push(Random.Range(8.1f,16.2f));
shellsSpin.Push(Random.Range(3.2f*-1,1.3f*-1));
shellsMaterial.Push(2);
tempPiece=shellCasingDepot.Find("spleen"+whichSpleen);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.1f*-1,0.1f),Random.Range(0.1f*-1,0.1f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodderC=Random.Range(1.1f,1.5f);
tempPiece.localScale=new Vector3(tempsplodderC,tempsplodderC,tempsplodderC);
whichSpleen++;
if(whichSpleen>5)
{
whichSpleen=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(0.2f,3.2f)+whatDirection);
shellsY.Push(Random.Range(4.1f,16.2f));
shellsSpin.Push(Random.Range(1.2f*-1,1.3f*-1));
shellsMaterial.Push(5);
tempPiece=shellCasingDepot.Find("spleen"+whichSpleen);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.1f*-1,0.1f),Random.Range(0.1f*-1,0.1f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodderE=Random.Range(1.1f,1.4f);
tempPiece.localScale=new Vector3(tempsplodderE,tempsplodderE,tempsplodderE);
whichSpleen++;
if(whichSpleen>5)
{
whichSpleen=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(3.2f*-1,0.2f*-1)+whatDirection);
shellsY.Push(Random.Range(4.1f,12.2f));
shellsSpin.Push(Random.Range(1.2f*-1,1.3f*-1));
shellsMaterial.Push(5);
// Four blood drops, each leaving a puddle on landing.
for(int particleBlood=1;particleBlood<5;particleBlood++)
{
tempPiece=shellCasingDepot.Find("blood"+whichBlood);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.1f*-1,0.1f),Random.Range(0.1f*-1,0.1f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodderD=Random.Range(0.8f,1.9f);
tempPiece.localScale=new Vector3(tempsplodderD,tempsplodderD,tempsplodderD);
whichBlood++;
if(whichBlood>15)
{
whichBlood=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(4.2f*-1,4.2f)+whatDirection);
shellsY.Push(Random.Range(6.1f,16.2f));
shellsSpin.Push(777);
shellsMaterial.Push(4);
}
// Three organs, each leaving a meat pile.
for(int particleOrgans=1;particleOrgans<4;particleOrgans++)
{
tempPiece=shellCasingDepot.Find("organ"+whichOrgan);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.1f*-1,0.1f),Random.Range(0.1f*-1,0.1f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodderH=Random.Range(1.4f,1.9f);
tempPiece.localScale=new Vector3(tempsplodderH,tempsplodderH,tempsplodderH);
whichOrgan++;
if(whichOrgan>5)
{
whichOrgan=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(4.2f*-1,4.2f)+whatDirection);
shellsY.Push(Random.Range(8.1f,15.2f));
shellsSpin.Push(Random.Range(3.2f*-1,1.3f*-1));
shellsMaterial.Push(2);
}
// A single limb from the five-piece limb pool, with code 3 for a bone pile.
for(int particleLimb=1;particleLimb<2;particleLimb++)
{
tempPiece=shellCasingDepot.Find("limb"+whichLimb);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.1f*-1,0.1f),Random.Range(0.1f*-1,0.1f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodderG=Random.Range(1.0f,1.3f);
tempPiece.localScale=new Vector3(tempsplodderG,tempsplodderG,tempsplodderG);
whichLimb++;
if(whichLimb>5)
{
whichLimb=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(4.2f*-1,4.2f)+whatDirection);
shellsY.Push(Random.Range(8.1f,15.2f));
shellsSpin.Push(Random.Range(3.2f*-1,1.3f*-1));
shellsMaterial.Push(3);
}
}
/// <summary>
/// A low burst where y speeds stay at 6.2 or less, so pieces slump out rather than fly. It throws a
/// brain, two spleens, three blood drops and one organ, with no eyeball or limb.
/// </summary>
public void zombieGutshot(Vector3 whatPosition,float whatDirection)
{
Transform tempPiece;
Vector3 tempAngles;
tempPiece=shellCasingDepot.Find("brains"+whichBrain);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.1f*-1,0.1f),Random.Range(0.1f*-1,0.1f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodder=Random.Range(1.3f,1.4f);
tempPiece.localScale=new Vector3(tempsplodder,tempsplodder,tempsplodder);
whichBrain++;
if(whichBrain>5)
{
whichBrain=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(2.2f*-1,2.2f)+whatDirection);
shellsY.Push(Random.Range(1.1f,5.2f));
shellsSpin.Push(Random.Range(3.2f*-1,3.3f));
shellsMaterial.Push(2);
tempPiece=shellCasingDepot.Find("spleen"+whichSpleen);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.1f*-1,0.1f),Random.Range(0.1f*-1,0.1f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodderC=Random.Range(1.1f,1.5f);
tempPiece.localScale=new Vector3(tempsplodderC,tempsplodderC,tempsplodderC);
whichSpleen++;
if(whichSpleen>5)
{
whichSpleen=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(0.2f,3.2f)+whatDirection);
shellsY.Push(Random.Range(1.1f,5.2f));
shellsSpin.Push(Random.Range(1.2f*-1,1.3f*-1));
shellsMaterial.Push(5);
tempPiece=shellCasingDepot.Find("spleen"+whichSpleen);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.1f*-1,0.1f),Random.Range(0.1f*-1,0.1f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodderD=Random.Range(1.1f,1.4f);
tempPiece.localScale=new Vector3(tempsplodderD,tempsplodderD,tempsplodderD);
whichSpleen++;
if(whichSpleen>5)
{
whichSpleen=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(3.2f*-1,0.2f*-1)+whatDirection);
shellsY.Push(Random.Range(1.1f,5.2f));
shellsSpin.Push(Random.Range(1.2f*-1,1.3f*-1));
shellsMaterial.Push(5);
// Three blood drops.
for(int particleBlood=1;particleBlood<4;particleBlood++)
{
tempPiece=shellCasingDepot.Find("blood"+whichBlood);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.1f*-1,0.1f),Random.Range(0.1f*-1,0.1f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodderE=Random.Range(0.8f,1.9f);
tempPiece.localScale=new Vector3(tempsplodderE,tempsplodderE,tempsplodderE);
whichBlood++;
if(whichBlood>15)
{
whichBlood=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(4.2f*-1,4.2f)+whatDirection);
shellsY.Push(Random.Range(1.1f,6.2f));
shellsSpin.Push(777);
shellsMaterial.Push(4);
}
// A single organ.
for(int particleOrgans=1;particleOrgans<2;particleOrgans++)
{
tempPiece=shellCasingDepot.Find("organ"+whichOrgan);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.1f*-1,0.1f),Random.Range(0.1f*-1,0.1f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodderF=Random.Range(1.4f,1.9f);
tempPiece.localScale=new Vector3(tempsplodderF,tempsplodderF,tempsplodderF);
whichOrgan++;
if(whichOrgan>5)
{
whichOrgan=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(4.2f*-1,4.2f)+whatDirection);
shellsY.Push(Random.Range(1.1f,5.2f));
shellsSpin.Push(Random.Range(3.2f*-1,1.3f*-1));
shellsMaterial.Push(2);
}
}
/// <summary>
/// A burst spread over a wider area around whatPosition (±0.2 in x, ±0.4 in y) with y speeds up to
/// 8.2. It throws a brain, an eyeball, two spleens, three blood drops, two organs and a limb.
/// </summary>
public void chainsawDeath(Vector3 whatPosition,float whatDirection)
{
Transform tempPiece;
Vector3 tempAngles;
tempPiece=shellCasingDepot.Find("brains"+whichBrain);
// The larger vertical offset spreads pieces along the zombie's body instead of from one point.
tempPiece.position=whatPosition+new Vector3(Random.Range(0.2f*-1,0.2f),Random.Range(0.4f*-1,0.4f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodder=Random.Range(1.3f,1.4f);
tempPiece.localScale=new Vector3(tempsplodder,tempsplodder,tempsplodder);
whichBrain++;
if(whichBrain>5)
{
whichBrain=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(2.2f*-1,2.2f)+whatDirection);
shellsY.Push(Random.Range(1.1f,8.2f));
shellsSpin.Push(Random.Range(3.2f*-1,3.3f));
shellsMaterial.Push(2);
tempPiece=shellCasingDepot.Find("eyeball"+whichEyeball);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.2f*-1,0.2f),Random.Range(0.4f*-1,0.4f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodderF=Random.Range(1.7f,1.7f);
tempPiece.localScale=new Vector3(tempsplodderF,tempsplodderF,tempsplodderF);
whichEyeball++;
if(whichEyeball>5)
{
whichEyeball=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(4.2f*-1,4.2f)+whatDirection);
shellsY.Push(Random.Range(1.1f,8.2f));
shellsSpin.Push(Random.Range(3.2f*-1,1.3f*-1));
shellsMaterial.Push(2);
tempPiece=shellCasingDepot.Find("spleen"+whichSpleen);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.2f*-1,0.2f),Random.Range(0.4f*-1,0.4f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodderC=Random.Range(1.1f,1.5f);
tempPiece.localScale=new Vector3(tempsplodderC,tempsplodderC,tempsplodderC);
whichSpleen++;
if(whichSpleen>5)
{
whichSpleen=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(0.2f,3.2f)+whatDirection);
shellsY.Push(Random.Range(1.1f,8.2f));
shellsSpin.Push(Random.Range(1.2f*-1,1.3f*-1));
shellsMaterial.Push(5);
tempPiece=shellCasingDepot.Find("spleen"+whichSpleen);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.2f*-1,0.2f),Random.Range(0.4f*-1,0.4f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodderE=Random.Range(1.1f,1.4f);
tempPiece.localScale=new Vector3(tempsplodderE,tempsplodderE,tempsplodderE);
whichSpleen++;
if(whichSpleen>5)
{
whichSpleen=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(3.2f*-1,0.2f*-1)+whatDirection);
shellsY.Push(Random.Range(1.1f,8.2f));
shellsSpin.Push(Random.Range(1.2f*-1,1.3f*-1));
shellsMaterial.Push(5);
// Three blood drops.
for(int particleBlood=1;particleBlood<4;particleBlood++)
{
tempPiece=shellCasingDepot.Find("blood"+whichBlood);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.2f*-1,0.2f),Random.Range(0.4f*-1,0.4f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodderD=Random.Range(0.8f,1.9f);
tempPiece.localScale=new Vector3(tempsplodderD,tempsplodderD,tempsplodderD);
whichBlood++;
if(whichBlood>15)
{
whichBlood=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(4.2f*-1,4.2f)+whatDirection);
shellsY.Push(Random.Range(1.1f,8.2f));
shellsSpin.Push(777);
shellsMaterial.Push(4);
}
// Two organs.
for(int particleOrgans=1;particleOrgans<3;particleOrgans++)
{
tempPiece=shellCasingDepot.Find("organ"+whichOrgan);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.2f*-1,0.2f),Random.Range(0.4f*-1,0.4f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodderH=Random.Range(1.4f,1.9f);
tempPiece.localScale=new Vector3(tempsplodderH,tempsplodderH,tempsplodderH);
whichOrgan++;
if(whichOrgan>5)
{
whichOrgan=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(4.2f*-1,4.2f)+whatDirection);
shellsY.Push(Random.Range(1.1f,8.2f));
shellsSpin.Push(Random.Range(3.2f*-1,1.3f*-1));
shellsMaterial.Push(2);
}
// One limb, leaving a bone pile.
for(int particleLimb=1;particleLimb<2;particleLimb++)
{
tempPiece=shellCasingDepot.Find("limb"+whichLimb);
tempPiece.position=whatPosition+new Vector3(Random.Range(0.2f*-1,0.2f),Random.Range(0.4f*-1,0.4f),0);
tempAngles=tempPiece.localEulerAngles;
tempAngles.z=Random.Range(0f,360f);
tempPiece.localEulerAngles=tempAngles;
float tempsplodderG=Random.Range(1.0f,1.3f);
tempPiece.localScale=new Vector3(tempsplodderG,tempsplodderG,tempsplodderG);
whichLimb++;
if(whichLimb>5)
{
whichLimb=1;
}
shells.Push(tempPiece);
shellsX.Push(Random.Range(4.2f*-1,4.2f)+whatDirection);
shellsY.Push(Random.Range(1.1f,8.2f));
shellsSpin.Push(Random.Range(3.2f*-1,1.3f*-1));
shellsMaterial.Push(3);
}
}
//End of the particle effect handling.
public void healthBar()
{
	Vector3 tempBarScale;
	Vector3 tempBarPosition;
	// Redraws only when health changed. Both bars are scaled to health/maxHealth, with the values
	// copied to floats first so that 50/100 gives 0.5 instead of integer division's 0.
	if(health!=lastDisplayedHealth)
	{
		float tempHealth=health;
		float tempMax=maxHealth;
		float tempDivis=tempHealth/tempMax;
		tempBarScale=healthBar1.localScale;
		tempBarScale.x=tempDivis;
		healthBar1.localScale=tempBarScale;
		tempHealth=health;
		tempMax=maxHealth;
		tempDivis=tempHealth/tempMax;
		tempBarScale=healthBar2.localScale;
		tempBarScale.x=tempDivis;
		healthBar2.localScale=tempBarScale;
		lastDisplayedHealth=health;
		// Each change starts 0.6 seconds of flashing.
		healthBarFlash=0.6f;
	}
	// While flashing, the second bar toggles between local y 3.5 and 1.867 every frame. Afterwards
	// it is put back at 3.5.
	if(healthBarFlash>0)
	{
	healthBarFlash-=Time.deltaTime;
		// Exact float comparison works here because only these two literal values are ever written
		// to this position.
		if(healthBar2.localPosition.y==3.5f)
		{
			float swapX=1.867f;
			tempBarPosition=healthBar2.localPosition;
			tempBarPosition.y=swapX;
			healthBar2.localPosition=tempBarPosition;
		}
		else if(healthBar2.localPosition.y==1.867f)
		{
			float swapY=3.5f;
			tempBarPosition=healthBar2.localPosition;
			tempBarPosition.y=swapY;
			healthBar2.localPosition=tempBarPosition;
		}
	}
	else if(healthBar2.localPosition.y!=3.5f)
	{
		float swapZ=3.5f;
		tempBarPosition=healthBar2.localPosition;
		tempBarPosition.y=swapZ;
		healthBar2.localPosition=tempBarPosition;
	}
}

/// <summary>
/// Draws cash from pooled digit objects when the value changed. Old digits are moved to local y 3,
/// cash is clamped to 0..9999, and digits are placed right to left. Each digit object is named
/// "cash" + digit + position from the right. For 305 it uses cash51 at cashmarker1, cash02 at
/// cashmarker2 and cash33 at cashmarker3, with the dollar sign at cashmarker4.
/// </summary>
public void cashDisplay()
{
if(cashDisplayed!=cash)
{
//Get rid of the ones from before.	
foreach(Transform iterator in lastUsedDigits)
{
// Local y 3 moves last frame's digits out of view. They are pooled, not destroyed.
int tempCashHeight=3;
Vector3 tempDigitPosition=iterator.localPosition;
tempDigitPosition.y=tempCashHeight;
iterator.localPosition=tempDigitPosition;
}
lastUsedDigits.Clear();
//Sanity check for money overload.
if(cash>9999)
{
// The clamp changes cash itself, not only what is shown, so money above 9999 is lost.
cash=9999;
}
else if(cash<0)
{
cash=0;
}
// Recorded after the clamp, so the next call skips drawing until cash changes again.
cashDisplayed=cash;
string cashArray=null;
cashArray=cash.ToString();
for(int iterator=cashArray.Length-1;iterator>=0;iterator--)
{
// Each digit-and-position pair has its own object, so the same digit can appear in several places
// at once.
Transform temp=UI.Find("cash"+cashArray[iterator]+(cashArray.Length-iterator));
temp.position=UI.Find("UImarkers/cashmarker"+(cashArray.Length-iterator)).position;
lastUsedDigits.Push(temp);
}
// The dollar sign sits one marker left of the highest digit.
dollarSign.position=UI.Find("UImarkers/cashmarker"+(cashArray.Length+1)).position;
}
}

/// <summary>
/// Draws the current weapon's ammo from pooled digits when the figure changed, clamped to 0..999
/// for display only. It also switches the weapon icon to its greyed version when ammo reaches 0 and
/// back when it rises above 0. An unknown weapon name shows 0.
/// </summary>
public void ammoDisplay()
{
	// ammoHold is a local copy, so the clamp below never changes the stored ammo.
	int ammoHold=0;
	if(weapon=="pistol")
	{
	ammoHold=pistolAmmo;
	}
	else if(weapon=="shotgun")
	{
	ammoHold=shotgunAmmo;
	}
	else if(weapon=="automatic")
	{
	ammoHold=automaticAmmo;
	}
	else if(weapon=="explosive")
	{
	ammoHold=explosiveAmmo;
	}
	else if(weapon=="sustained")
	{
	ammoHold=sustainedAmmo;
	}
	if(ammoDisplayed!=ammoHold)
	{
	//Get rid of the ones from before.	
	foreach(Transform iterator in lastUsedAmmoDigits)
		{
		int tempAmmoHeight=3;
		Vector3 tempDigitPosition=iterator.localPosition;
		tempDigitPosition.y=tempAmmoHeight;
		iterator.localPosition=tempDigitPosition;
		}
		lastUsedAmmoDigits.Clear();
		//Sanity check for ammo overload.
		if(ammoHold>999)
		{
		ammoHold=999;
		}
		else if(ammoHold<0)
		{
		ammoHold=0;
		}
		ammoDisplayed=ammoHold;
		string ammoArray=null;
		ammoArray=ammoHold.ToString();
		// Unlike cash, ammo positions count from the left: 45 uses ammo41 at ammomarker1 and
		// ammo52 at ammomarker2.
		for(int iterator=ammoArray.Length-1;iterator>=0;iterator--)
		{
		Transform temp=UI.Find("ammo"+ammoArray[iterator]+(iterator+1));
		temp.position=UI.Find("UImarkers/ammomarker"+(iterator+1)).position;
		lastUsedAmmoDigits.Push(temp);
		}
		// The greyed icon (weapon+"2") is placed 0.1 behind the normal icon and popped to 1.3.
		// weaponGreyOut makes this happen once per time the ammo runs out.
		if(ammoHold==0 && !weaponGreyOut)
		{
		weaponGreyOut=true;
			if(oversizedGunIcon)
			{
			oversizedGunIcon.localScale=new Vector3(1,1,1);
			}
		// Any earlier popped icon is reset to scale 1 first, so two icons are never left
		// oversized.
		oversizedGunIcon=UI.Find(weapon+"2");
		oversizedGunIcon.position=UI.Find(weapon+"1").position+new Vector3(0,0,0.1f);
		oversizedGunIcon.localScale=new Vector3(1.3f,1.3f,1.3f);
		}
		else if(ammoHold>0 && weaponGreyOut==true)
		{
		// On refill the greyed icon is moved out to local x 9 and the normal icon pops.
		weaponGreyOut=false;
		int tempGreyTransform=9;
		Vector3 tempGreyPosition=UI.Find(weapon+"2").localPosition;
		tempGreyPosition.x=tempGreyTransform;
		UI.Find(weapon+"2").localPosition=tempGreyPosition;
		oversizedGunIcon=UI.Find(weapon+"1");
		oversizedGunIcon.localScale=new Vector3(1.3f,1.3f,1.3f);
		}
	}
}

/// <summary>
/// Changes weapon unless the enter clip is playing. "none" moves to the next owned weapon in the
/// order pistol, shotgun, automatic, explosive, sustained, and wraps back to the pistol. A weapon
/// name selects that weapon. Each choice sets the texture, animset and autofire from the tier, then
/// resets the HUD icon, ammo display and animations. With weaponsOwned 3, repeated presses go
/// pistol, shotgun, automatic, pistol.
/// </summary>
public void weaponSwap(string requestedWeapon)
{
// Swapping is blocked while going through a door, so the enter clip of the old animset is never
// left running.
if(!myAnimation["enter"+animset].enabled)
{
if(flamerLoopSound.isPlaying)
{
flamerLoopSound.Stop();
flamerStopSound.Play();
}
// The old weapon's icons are moved to local x 9 and out of view, and the cooldown is reset so the
// new weapon can fire at once.
if(weaponsOwned>1)
{
fireCooldown=0f;
soundToggler=0;
int hideIconMagicA=9;
Vector3 hideIconOffsetA=UI.Find(weapon+"1").localPosition;
hideIconOffsetA.x=hideIconMagicA;
UI.Find(weapon+"1").localPosition=hideIconOffsetA;
int hideIconMagicB=9;
Vector3 hideIconOffsetB=UI.Find(weapon+"2").localPosition;
hideIconOffsetB.x=hideIconMagicB;
UI.Find(weapon+"2").localPosition=hideIconOffsetB;
}
//If you are currently using the pistol and have more than one weapon, swap to the shotgun.
if((weapon=="pistol" && weaponsOwned>1 && requestedWeapon=="none")||(requestedWeapon=="shotgun"))
	{
	// Shotgun tiers 1 and 2 fire once per tap, and tier 3 fires while the touch is held.
	weapon="shotgun";
	animset=2;
	if(shotgunTier==1)
		{
		myRenderer.material.mainTexture=shotgunTexture1;
		autofire=false;
		}
		else if(shotgunTier==2)
		{
		myRenderer.material.mainTexture=shotgunTexture2;
		autofire=false;
		}
		else if(shotgunTier==3)
		{
		myRenderer.material.mainTexture=shotgunTexture3;
		autofire=true;
		}
	}
//The shotgun will swap to the automatic.
else if((weapon=="shotgun" && weaponsOwned>2 && requestedWeapon=="none") ||(requestedWeapon=="automatic"))
	{
	// The automatic always uses autofire. Its tier picks both the texture and animation set 1, 2
	// or 3.
	weapon="automatic";
	autofire=true;
	if(automaticTier==1)
		{
		animset=1;
		myRenderer.material.mainTexture=automaticTexture1;
		}
		else if(automaticTier==2)
		{
		animset=2;
		myRenderer.material.mainTexture=automaticTexture2;
		}
		else if(automaticTier==3)
		{
		animset=3;
		myRenderer.material.mainTexture=automaticTexture3;
		}
	}
//The automatic will swap to the explosive.
else if((weapon=="automatic" && weaponsOwned>3 && requestedWeapon=="none")||(requestedWeapon=="explosive"))
	{
	// Explosive tier 1 shares animset 2 with the shotgun, and higher tiers use set 5.
	weapon="explosive";
	autofire=false;
	if(explosiveTier==1)
		{
		animset=2;
		myRenderer.material.mainTexture=explosiveTexture1;
		}
		else if(explosiveTier==2)
		{
		animset=5;
		myRenderer.material.mainTexture=explosiveTexture2;
		}
		else if(explosiveTier==3)
		{
		animset=5;
		myRenderer.material.mainTexture=explosiveTexture3;
		}
	}
//The explosive swaps to the sustained weapon.
else if(weapon=="explosive"&&(weaponsOwned==5)&&(requestedWeapon=="none")||(requestedWeapon=="sustained"))
	{
	// Reached with "none" only when all five weapons are owned. Tier 1 uses animset 4 and tiers 2
	// and 3 use set 6.
	weapon="sustained";
	autofire=true;
	if(sustainedTier==1)
		{
		animset=4;
		myRenderer.material.mainTexture=sustainedTexture1;	
		}
		else if(sustainedTier==2)
		{
		animset=6;
		myRenderer.material.mainTexture=sustainedTexture2;	
		}
		else if(sustainedTier==3)
		{
		animset=6;
		myRenderer.material.mainTexture=sustainedTexture3;	
		}
	}
//All else fails, get back on the pistol.
else if(((weapon=="shotgun" && weaponsOwned<=2) ||(weapon=="automatic" && weaponsOwned<=3)||(weapon=="explosive" && weaponsOwned<=4)||(weapon=="sustained"))||(requestedWeapon=="pistol"))
	{
	// The wrap-around case: reached when the current weapon is the last one owned, when leaving
	// the sustained weapon, or on an explicit pistol request.
	weapon="pistol";
//Set to one for the pistol.
	autofire=false;
	animset=1;
		if(pistolTier==1)
		{
		myRenderer.material.mainTexture=pistolTexture1;
		}
		else if(pistolTier==2)
		{
		myRenderer.material.mainTexture=pistolTexture2;
		}
		else if(pistolTier==3)
		{
		myRenderer.material.mainTexture=pistolTexture3;	
		}
	}
	// Shows the new weapon's icon at the weapon marker and pops it. Resetting ammoDisplayed and
	// weaponGreyOut makes ammoDisplay redraw fully for this weapon.
	oversizedGunIcon=UI.Find(weapon+"1");
	oversizedGunIcon.position=UI.Find("UImarkers/weaponmarker").position;
	oversizedGunIcon.localScale=new Vector3(1.3f,1.3f,1.3f);
	ammoDisplayed=-1;
	weaponGreyOut=false;
	ammoDisplay();
	myAnimation.Play("idle"+animset);
	myAnimation["fire"+animset].enabled=false;
	myAnimation["runningfire"+animset].enabled=false;
	// Dead players swap silently, as happens when returnToMenu selects the pistol.
	if(health>0)
	{
	weaponSwapSound.Play();
	}
}
}

/// <summary>
/// Replaces the list with every object tagged Zombie at this moment. Spawners call it right after
/// creating a zombie, and the exit sequence uses the list to destroy them.
/// </summary>
public void updateZombieList()
{
	zombieList=GameObject.FindGameObjectsWithTag("Zombie");
}

/// <summary>
/// Gives a house's reward once. The looted flag blocks repeat visits. The reward string chooses
/// cash or an ammo type and tier, adds the amount (ammo capped at 999), refreshes the HUD and
/// spawns a floating loot icon above the door. A reward string matching none of the cases only
/// marks the house looted and plays the money sound.
/// </summary>
public void lootHouse(HouseScript theHouse)
{
	if(!theHouse.looted)
	{
	theHouse.looted=true;
	moneySound.Play();
		// cashValue is read only for cash rewards. cashDisplay applies the 9999 cap.
		if(theHouse.reward=="cash")
		{
		cash+=theHouse.cashValue;
		cashDisplay();
		// The icon appears 1.3 above and 2 toward +z from the door marker at scale 1.4.
		// animateLootIcons then floats and shrinks it.
		animatedLootIcon=(Transform)Instantiate(lootIconCash, door.position+new Vector3(0,1.3f,2), Quaternion.identity);
		animatedLootIcon.localScale=new Vector3(1.4f,1.4f,1.4f);
		}
		else if(theHouse.reward=="pistolAmmo1")
		{
		// Ammo amounts by tier: pistol, automatic and sustained get 25, 50 or 100, and shotgun and
		// explosive get 5, 10 or 20.
		pistolAmmo+=25;
		pistolAmmo=Mathf.Clamp(pistolAmmo,0,999);
		ammoDisplay();
		animatedLootIcon=(Transform)Instantiate(lootIconPistol1, door.position+new Vector3(0,1.3f,2), Quaternion.identity);
		animatedLootIcon.localScale=new Vector3(1.4f,1.4f,1.4f);
		}
		else if(theHouse.reward=="pistolAmmo2")
		{
		pistolAmmo+=50;
		pistolAmmo=Mathf.Clamp(pistolAmmo,0,999);
		ammoDisplay();
		animatedLootIcon=(Transform)Instantiate(lootIconPistol2, door.position+new Vector3(0,1.3f,2), Quaternion.identity);
		animatedLootIcon.localScale=new Vector3(1.4f,1.4f,1.4f);
		}
		else if(theHouse.reward=="pistolAmmo3")
		{
		pistolAmmo+=100;
		pistolAmmo=Mathf.Clamp(pistolAmmo,0,999);
		ammoDisplay();
		animatedLootIcon=(Transform)Instantiate(lootIconPistol3, door.position+new Vector3(0,1.3f,2), Quaternion.identity);
		animatedLootIcon.localScale=new Vector3(1.4f,1.4f,1.4f);
		}
		else if(theHouse.reward=="shottyAmmo1")
		{
		shotgunAmmo+=5;
		shotgunAmmo=Mathf.Clamp(shotgunAmmo,0,999);
		ammoDisplay();
		animatedLootIcon=(Transform)Instantiate(lootIconShotty1, door.position+new Vector3(0,1.3f,2), Quaternion.identity);
		animatedLootIcon.localScale=new Vector3(1.4f,1.4f,1.4f);
		}
		else if(theHouse.reward=="shottyAmmo2")
		{
		shotgunAmmo+=10;
		shotgunAmmo=Mathf.Clamp(shotgunAmmo,0,999);
		ammoDisplay();
		animatedLootIcon=(Transform)Instantiate(lootIconShotty2, door.position+new Vector3(0,1.3f,2), Quaternion.identity);
		animatedLootIcon.localScale=new Vector3(1.4f,1.4f,1.4f);
		}
		else if(theHouse.reward=="shottyAmmo3")
		{
		shotgunAmmo+=20;
		shotgunAmmo=Mathf.Clamp(shotgunAmmo,0,999);
		ammoDisplay();
		animatedLootIcon=(Transform)Instantiate(lootIconShotty3, door.position+new Vector3(0,1.3f,2), Quaternion.identity);
		animatedLootIcon.localScale=new Vector3(1.4f,1.4f,1.4f);
		}
		else if(theHouse.reward=="autoAmmo1")
		{
		automaticAmmo+=25;
		automaticAmmo=Mathf.Clamp(automaticAmmo,0,999);
		ammoDisplay();
		animatedLootIcon=(Transform)Instantiate(lootIconAuto1, door.position+new Vector3(0,1.3f,2), Quaternion.identity);
		animatedLootIcon.localScale=new Vector3(1.4f,1.4f,1.4f);
		}
		else if(theHouse.reward=="autoAmmo2")
		{
		automaticAmmo+=50;
		automaticAmmo=Mathf.Clamp(automaticAmmo,0,999);
		ammoDisplay();
		animatedLootIcon=(Transform)Instantiate(lootIconAuto2, door.position+new Vector3(0,1.3f,2), Quaternion.identity);
		animatedLootIcon.localScale=new Vector3(1.4f,1.4f,1.4f);
		}
		else if(theHouse.reward=="autoAmmo3")
		{
		automaticAmmo+=100;
		automaticAmmo=Mathf.Clamp(automaticAmmo,0,999);
		ammoDisplay();
		animatedLootIcon=(Transform)Instantiate(lootIconAuto3, door.position+new Vector3(0,1.3f,2), Quaternion.identity);
		animatedLootIcon.localScale=new Vector3(1.4f,1.4f,1.4f);
		}
		else if(theHouse.reward=="explosiveAmmo1")
		{
		explosiveAmmo+=5;
		explosiveAmmo=Mathf.Clamp(explosiveAmmo,0,999);
		ammoDisplay();
		animatedLootIcon=(Transform)Instantiate(lootIconExplosive1, door.position+new Vector3(0,1.3f,2), Quaternion.identity);
		animatedLootIcon.localScale=new Vector3(1.4f,1.4f,1.4f);
		}
		else if(theHouse.reward=="explosiveAmmo2")
		{
		explosiveAmmo+=10;
		explosiveAmmo=Mathf.Clamp(explosiveAmmo,0,999);
		ammoDisplay();
		animatedLootIcon=(Transform)Instantiate(lootIconExplosive2, door.position+new Vector3(0,1.3f,2), Quaternion.identity);
		animatedLootIcon.localScale=new Vector3(1.4f,1.4f,1.4f);
		}
		else if(theHouse.reward=="explosiveAmmo3")
		{
		explosiveAmmo+=20;
		explosiveAmmo=Mathf.Clamp(explosiveAmmo,0,999);
		ammoDisplay();
		animatedLootIcon=(Transform)Instantiate(lootIconExplosive3, door.position+new Vector3(0,1.3f,2), Quaternion.identity);
		animatedLootIcon.localScale=new Vector3(1.4f,1.4f,1.4f);
		}
		else if(theHouse.reward=="sustainedAmmo1")
		{
		sustainedAmmo+=25;
		sustainedAmmo=Mathf.Clamp(sustainedAmmo,0,999);
		ammoDisplay();
		animatedLootIcon=(Transform)Instantiate(lootIconSustained1, door.position+new Vector3(0,1.3f,2), Quaternion.identity);
		animatedLootIcon.localScale=new Vector3(1.4f,1.4f,1.4f);
		}
		else if(theHouse.reward=="sustainedAmmo2")
		{
		sustainedAmmo+=50;
		sustainedAmmo=Mathf.Clamp(sustainedAmmo,0,999);
		ammoDisplay();
		animatedLootIcon=(Transform)Instantiate(lootIconSustained2, door.position+new Vector3(0,1.3f,2), Quaternion.identity);
		animatedLootIcon.localScale=new Vector3(1.4f,1.4f,1.4f);
		}
		else if(theHouse.reward=="sustainedAmmo3")
		{
		sustainedAmmo+=100;
		sustainedAmmo=Mathf.Clamp(sustainedAmmo,0,999);
		ammoDisplay();
		animatedLootIcon=(Transform)Instantiate(lootIconSustained3, door.position+new Vector3(0,1.3f,2), Quaternion.identity);
		animatedLootIcon.localScale=new Vector3(1.4f,1.4f,1.4f);
		}
	}
}

/// <summary>
/// Only the most recent loot icon is animated. A new icon replaces the reference, and the older one
/// stays where it was.
/// </summary>
public void animateLootIcons()
{
	if(animatedLootIcon)
	{
		// Rises 0.4 units per second while shrinking toward 0.9 from its initial 1.4.
		animatedLootIcon.Translate(0,0.4f*Time.deltaTime,0,Space.World);
		animatedLootIcon.localScale=Vector3.Lerp(animatedLootIcon.localScale,new Vector3(0.9f,0.9f,0.9f),8*Time.deltaTime);
		// The icon is destroyed once it reaches world y 2.5.
		if(animatedLootIcon.position.y>=2.5f)
		{
		Destroy(animatedLootIcon.gameObject);
		}
	}
}

/// <summary>
/// Builds housesPerLevel houses in a row toward -x. Each gets a random prefab and a reward: cash
/// with a chance falling by 1% per level, otherwise ammo for a random owned weapon at a tier that
/// improves with level. Afterwards levelStart is set to the player's x and levelEnd 10 units past
/// the last house.
/// </summary>
public void generateLevel()
{
	int diceroll;
	string reward="cash";
	int houseCash=50;
	HouseScript lastHouse;
	for(int makeHouses=0;makeHouses<housesPerLevel;makeHouses++)
	{
		// The integer overload excludes the upper bound, so this picks prefab 1..4 evenly.
		diceroll=Random.Range(1,5);
		if(diceroll==1)
		{
		houseType=housePrefab1;
		}
		else if(diceroll==2)
		{
		houseType=housePrefab2;
		}
		else if(diceroll==3)
		{
		houseType=housePrefab3;
		}
		else if(diceroll==4)
		{
		houseType=housePrefab4;
		}
		// Level 1 gives cash on rolls 1..48. From level 49 on, the threshold is 1 or less and cash
		// never comes up.
		diceroll=Random.Range(1,101);
		if(diceroll<(housesWithCash-level)){
		reward="cash";
		// houseCash keeps its last value across houses and is stored on every house, but lootHouse
		// only reads it for cash rewards.
		houseCash=Mathf.RoundToInt((houseCashBaseline+(level*houseCashScaling))*Random.Range(1-houseCashRandomRange,1+houseCashRandomRange));
		}
		else
		{
			// Picks 1..weaponsOwned evenly, in the same order as the weapon swap cycle.
			int tempWeaponChoice=Random.Range(1,(weaponsOwned+1));
			if(tempWeaponChoice==1)
			{
				reward="pistolAmmo";
				// A pistol pick is replaced with probability (level-1)/25: a roll of 1..25 below
				// the level. From level 26 on it is always replaced if another weapon is owned.
				diceroll=Random.Range(1,26);
				if(diceroll<level)
				{
					if(weaponsOwned>1)
					{
					//Adding another weapon to the pool at a random chance.  Max four weapons not counting the pistol.
					tempWeaponChoice=Random.Range(1, weaponsOwned);
					// The replacement draws 1..weaponsOwned-1 and maps 1 to shotgun, 2 to
					// automatic, and 3 or 4 to sustained when five weapons are owned (3 otherwise
					// to automatic). Explosive ammo never comes from this path.
					if(tempWeaponChoice==1)
					{
					reward="shottyAmmo";
					}
					else if(tempWeaponChoice==2)
					{
					reward="autoAmmo";
					}
					else if((tempWeaponChoice==3)&&(weaponsOwned==5))
					{
					reward="sustainedAmmo";
					}
					else if(tempWeaponChoice==3)
					{
					reward="autoAmmo";
					}
					else if((tempWeaponChoice==4)&&(weaponsOwned==5))
					{
					reward="sustainedAmmo";
					}
					}
				}
			}
			else if(tempWeaponChoice==2)
			{
			reward="shottyAmmo";
			}
			else if(tempWeaponChoice==3)
			{
			reward="autoAmmo";
			}
			else if(tempWeaponChoice==4)
			{
			reward="explosiveAmmo";
			}
			else if(tempWeaponChoice==5)
			{
			reward="sustainedAmmo";
			}
			// At level 1 the thresholds are 16.3 and 51.3: rolls 1..16 give tier 3 (16%), 17..51
			// give tier 2 (35%) and the rest tier 1 (49%).
			diceroll=Random.Range(1,101);
			if(diceroll<(tier3AmmoChance+(level*ammoTierAdjustmentPerLevel)))
			{
			reward+="3";
			}
			else if(diceroll<(tier2AmmoChance+(level*ammoTierAdjustmentPerLevel)))
			{
			reward+="2";
			}
			else
			{
			reward+="1";
			}
		}
		// The first house is 12..15 units toward -x from the player, and each later one 12..15
		// beyond the previous. All share the same y and z.
		if(makeHouses==0)
		{
			houseSpawn=(Transform)Instantiate(houseType, new Vector3(myTransform.position.x-Random.Range(houseMinSpace,houseMaxSpace),0.05536f,1.5624f*-1), Quaternion.identity);
		}
		else
		{
			houseSpawn=(Transform)Instantiate(houseType, new Vector3(houseSpawn.position.x-Random.Range(houseMinSpace,houseMaxSpace),0.05536f,1.5624f*-1), Quaternion.identity);		
		}
		lastHouse=(HouseScript)houseSpawn.gameObject.GetComponent(typeof(HouseScript));
		lastHouse.reward=reward;
		lastHouse.cashValue=houseCash;
	}
	// levelStart limits backward movement and camera travel, and levelEnd triggers the exit once
	// the player is within 2 units of it.
	float tempMagicLevel=myTransform.position.x;
	Vector3 tempLevelStart=levelStart.position;
	tempLevelStart.x=tempMagicLevel;
	levelStart.position=tempLevelStart;
	float tempMagicLevelEnd=houseSpawn.position.x-10;
	Vector3 tempLevelEnd=levelEnd.position;
	tempLevelEnd.x=tempMagicLevelEnd;
	levelEnd.position=tempLevelEnd;
}

/// <summary>
/// Builds the demo's fixed level: one house 12 units toward -x with 35 cash. levelStart is 10 units
/// behind the player and levelEnd 1000 units ahead, so the bounds never limit the scripted walk.
/// </summary>
public void generateTutorialLevel()
{
	houseSpawn=(Transform)Instantiate(housePrefab1, new Vector3(myTransform.position.x-12,0.05536f,1.5624f*-1), Quaternion.identity);
	HouseScript tempHouse=null;
	tempHouse=(HouseScript)houseSpawn.gameObject.GetComponent(typeof(HouseScript));
	tempHouse.reward="cash";
	tempHouse.cashValue=35;
	float tempDotA=myTransform.position.x+10;
	Vector3 tempLevelStart=levelStart.position;
	tempLevelStart.x=tempDotA;
	levelStart.position=tempLevelStart;
	float tempDotB=myTransform.position.x-1000;
	Vector3 tempLevelEnd=levelEnd.position;
	tempLevelEnd.x=tempDotB;
	levelEnd.position=tempLevelEnd;
}

/// <summary>
/// Turns the current spot into the store area. levelEnd is 11 units ahead, so walking on ends the
/// store phase. levelStart is 3.5 behind, and the store sits 5 units ahead. updateStore then shows
/// the purchasable slots.
/// </summary>
public void generateStore()
{
	float tempDotA=myTransform.position.x-11;
	Vector3 tempLevelEnd=levelEnd.position;
	tempLevelEnd.x=tempDotA;
	levelEnd.position=tempLevelEnd;
	float tempDotB=myTransform.position.x+3.5f;
	Vector3 tempLevelStart=levelStart.position;
	tempLevelStart.x=tempDotB;
	levelStart.position=tempLevelStart;
	store.position=new Vector3(myTransform.position.x-5,0.1075f,1.4f*-1);
	updateStore();
}

/// <summary>
/// Hides every storeIcon-tagged object at local y -4, then shows one icon per slot for the next
/// available purchase. The pistol slot uses "slot1" + pistolTier. The other slots use tier+1, so a
/// shotgunTier of 1 shows slot22, the name buyStuff treats as the next shotgun upgrade. Weapons at
/// tier 3 show nothing, and slots 3, 4 and 5 need at least 2, 3 and 4 owned weapons.
/// </summary>
public void updateStore()
{
GameObject[] storeIconz=GameObject.FindGameObjectsWithTag("storeIcon");
Vector3 tempIconPosition;
for(int makeMagicTransformation=0;makeMagicTransformation<storeIconz.Length;makeMagicTransformation++)
{
	int tempMagic=-4;
	tempIconPosition=storeIconz[makeMagicTransformation].transform.localPosition;
	tempIconPosition.y=tempMagic;
	storeIconz[makeMagicTransformation].transform.localPosition=tempIconPosition;
}
Transform magicDust=null;
if(pistolTier<3)
{
	// Local y 0 is the visible position, as opposed to the hidden -4.
	magicDust=store.Find("ROOT/slot1Anim/slot1"+pistolTier);
	int tempMagicA=0;
	tempIconPosition=magicDust.localPosition;
	tempIconPosition.y=tempMagicA;
	magicDust.localPosition=tempIconPosition;
}
if(shotgunTier<3)
{
	magicDust=store.Find("ROOT/slot2Anim/slot2"+(shotgunTier+1));
	int tempMagicB=0;
	tempIconPosition=magicDust.localPosition;
	tempIconPosition.y=tempMagicB;
	magicDust.localPosition=tempIconPosition;
}
if(automaticTier<3 && weaponsOwned>=2)
{
	magicDust=store.Find("ROOT/slot3Anim/slot3"+(automaticTier+1));
	int tempMagicC=0;
	tempIconPosition=magicDust.localPosition;
	tempIconPosition.y=tempMagicC;
	magicDust.localPosition=tempIconPosition;
}
if(explosiveTier<3 && weaponsOwned>=3)
{
	magicDust=store.Find("ROOT/slot4Anim/slot4"+(explosiveTier+1));
	int tempMagicD=0;
	tempIconPosition=magicDust.localPosition;
	tempIconPosition.y=tempMagicD;
	magicDust.localPosition=tempIconPosition;
}
if(sustainedTier<3 && weaponsOwned>=4)
{
	magicDust=store.Find("ROOT/slot5Anim/slot5"+(sustainedTier+1));
	int tempMagicE=0;
	tempIconPosition=magicDust.localPosition;
	tempIconPosition.y=tempMagicE;
	magicDust.localPosition=tempIconPosition;
}
}

/// <summary>
/// Writes 16 progress values to PlayerPrefs under fixed keys that load reads back. takeDamage
/// writes level 0 on death, which makes gameStart skip load next time.
/// </summary>
public void save()
{
	PlayerPrefs.SetInt("pistolAmmo",pistolAmmo);
	PlayerPrefs.SetInt("shotgunAmmo",shotgunAmmo);
	PlayerPrefs.SetInt("automaticAmmo",automaticAmmo);
	PlayerPrefs.SetInt("explosiveAmmo",explosiveAmmo);
	PlayerPrefs.SetInt("sustainedAmmo",sustainedAmmo);
	PlayerPrefs.SetInt("level",level);
	PlayerPrefs.SetInt("zombiesKilled",zombiesKilled);
	PlayerPrefs.SetInt("cash",cash);
	PlayerPrefs.SetInt("health",health);
	PlayerPrefs.SetInt("maxHealth",maxHealth);
	PlayerPrefs.SetInt("weaponsOwned",weaponsOwned);
	PlayerPrefs.SetInt("pistolTier",pistolTier);
	PlayerPrefs.SetInt("shotgunTier",shotgunTier);
	PlayerPrefs.SetInt("automaticTier",automaticTier);
	PlayerPrefs.SetInt("explosiveTier",explosiveTier);
	PlayerPrefs.SetInt("sustainedTier",sustainedTier);
}

/// <summary>
/// Reads back the same 16 keys. Any missing key reads as 0, so load should only run when the saved
/// level is non-zero, as gameStart checks.
/// </summary>
public void load()
{
	pistolAmmo=PlayerPrefs.GetInt("pistolAmmo");
	shotgunAmmo=PlayerPrefs.GetInt("shotgunAmmo");
	automaticAmmo=PlayerPrefs.GetInt("automaticAmmo");
	explosiveAmmo=PlayerPrefs.GetInt("explosiveAmmo");
	sustainedAmmo=PlayerPrefs.GetInt("sustainedAmmo");
	level=PlayerPrefs.GetInt("level");
	zombiesKilled=PlayerPrefs.GetInt("zombiesKilled");
	cash=PlayerPrefs.GetInt("cash");
	health=PlayerPrefs.GetInt("health");
	maxHealth=PlayerPrefs.GetInt("maxHealth");
	weaponsOwned=PlayerPrefs.GetInt("weaponsOwned");
	pistolTier=PlayerPrefs.GetInt("pistolTier");
	shotgunTier=PlayerPrefs.GetInt("shotgunTier");
	automaticTier=PlayerPrefs.GetInt("automaticTier");
	explosiveTier=PlayerPrefs.GetInt("explosiveTier");
	sustainedTier=PlayerPrefs.GetInt("sustainedTier");
}

/// <summary>
/// Handles a store tap on the object named by icon. The first slot whose name matches and whose
/// price is covered takes the price, raises the tier, swaps to that weapon, plays the money sound
/// and pops the slot. A slot ending in 1 for weapons other than the pistol also adds the weapon to
/// weaponsOwned. Any failure pops the tapped icon's parent and plays the error sound. The cash HUD
/// and store icons are refreshed in every case.
/// </summary>
public void buyStuff(Transform icon)
{
	// Runs before any price test, so every purchase succeeds in god mode.
	if(godMode)
	{
		cash=9999;
	}
	// Each branch tests price against cash before subtracting, so an unaffordable tap falls
	// through to the error branch.
	if(icon.gameObject.name=="slot11" && pistol2Price<=cash)
	{
	cash-=pistol2Price;
	pistolTier+=1;
    weaponSwap("pistol");
	moneySound.Play();
	storeAnim1.localScale=new Vector3(1.4f,1.4f,1.4f);
	}
	else if(icon.gameObject.name=="slot12" && pistol3Price<=cash)
	{
	cash-=pistol3Price;
	pistolTier+=1;
    weaponSwap("pistol");
	moneySound.Play();
	storeAnim1.localScale=new Vector3(1.4f,1.4f,1.4f);
	}
	else if(icon.gameObject.name=="slot21" && shotgun1Price<=cash)
	{
	// Buying the first shotgun slot also adds one to weaponsOwned, which brings the shotgun into
	// the swap cycle and unlocks later store slots.
	cash-=shotgun1Price;
	shotgunTier+=1;
	weaponsOwned+=1;
    weaponSwap("shotgun");
	moneySound.Play();
	storeAnim2.localScale=new Vector3(1.4f,1.4f,1.4f);
	}
	else if(icon.gameObject.name=="slot22" && shotgun2Price<=cash)
	{
	cash-=shotgun2Price;
	shotgunTier+=1;
    weaponSwap("shotgun");
	moneySound.Play();
	storeAnim2.localScale=new Vector3(1.4f,1.4f,1.4f);
	}
	else if(icon.gameObject.name=="slot23" && shotgun3Price<=cash)
	{
	cash-=shotgun3Price;
	shotgunTier+=1;
    weaponSwap("shotgun");
	moneySound.Play();
	storeAnim2.localScale=new Vector3(1.4f,1.4f,1.4f);
	}
	else if(icon.gameObject.name=="slot31" && automatic1Price<=cash)
	{
	cash-=automatic1Price;
	automaticTier+=1;
	weaponsOwned+=1;
    weaponSwap("automatic");
	moneySound.Play();
	storeAnim3.localScale=new Vector3(1.4f,1.4f,1.4f);
	}
	else if(icon.gameObject.name=="slot32" && automatic2Price<=cash)
	{
	cash-=automatic2Price;
	automaticTier+=1;
    weaponSwap("automatic");
	moneySound.Play();
	storeAnim3.localScale=new Vector3(1.4f,1.4f,1.4f);
	}
	else if(icon.gameObject.name=="slot33" && automatic3Price<=cash)
	{
	cash-=automatic3Price;
	automaticTier+=1;
    weaponSwap("automatic");
	moneySound.Play();
	storeAnim3.localScale=new Vector3(1.4f,1.4f,1.4f);
	}
	else if(icon.gameObject.name=="slot41" && explosive1Price<=cash)
	{
	cash-=explosive1Price;
	explosiveTier+=1;
	weaponsOwned+=1;
    weaponSwap("explosive");
	moneySound.Play();
	storeAnim4.localScale=new Vector3(1.4f,1.4f,1.4f);
	}
	else if(icon.gameObject.name=="slot42" && explosive2Price<=cash)
	{
	cash-=explosive2Price;
	explosiveTier+=1;
    weaponSwap("explosive");
	moneySound.Play();
	storeAnim4.localScale=new Vector3(1.4f,1.4f,1.4f);
	}
	else if(icon.gameObject.name=="slot43" && explosive3Price<=cash)
	{
	cash-=explosive3Price;
	explosiveTier+=1;
    weaponSwap("explosive");
	moneySound.Play();
	storeAnim4.localScale=new Vector3(1.4f,1.4f,1.4f);
	}
	else if(icon.gameObject.name=="slot51" && sustained1Price<=cash)
	{
	cash-=sustained1Price;
	sustainedTier+=1;
	weaponsOwned+=1;
    weaponSwap("sustained");
	moneySound.Play();
	storeAnim5.localScale=new Vector3(1.4f,1.4f,1.4f);
	}
	else if(icon.gameObject.name=="slot52" && sustained2Price<=cash)
	{
	cash-=sustained2Price;
	sustainedTier+=1;
    weaponSwap("sustained");
	moneySound.Play();
	storeAnim5.localScale=new Vector3(1.4f,1.4f,1.4f);
	}
	else if(icon.gameObject.name=="slot53" && sustained3Price<=cash)
	{
	cash-=sustained3Price;
	sustainedTier+=1;
    weaponSwap("sustained");
	moneySound.Play();
	storeAnim5.localScale=new Vector3(1.4f,1.4f,1.4f);
	}
	else if(icon.gameObject.name=="slot6" && medicPrice<=cash && health!=maxHealth)
	{
	// The medic slot refills health to maxHealth and is refused when health is already full.
	cash-=medicPrice;
	health=maxHealth;
	moneySound.Play();
	storeAnim6.localScale=new Vector3(1.4f,1.4f,1.4f);
	}
	else
	{
	// The parent is popped because the tapped object sits under one of the slot animation roots.
	icon.parent.localScale=new Vector3(1.4f,1.4f,1.4f);
	errorSound.Play();
	}
	// Runs after both success and failure, so the HUD and the visible store slots always match the
	// new cash and tiers.
	cashDisplay();
	updateStore();
}

/// <summary>
/// Starts the grenade effect. The blast sprite and white flash are placed 2.7 units in front of the
/// player at y 0. The blast gets the given scale, texture 1 and full alpha, and explosionTimer set
/// to 0 makes Update play the frame sequence.
/// </summary>
public void generateExplosion(Vector3 temp)
{
	explosionTimer=0;
	explosion.localScale=temp;
	// scale.x 1 faces -x, so the blast goes to player x - 2.7, and when facing +x it goes to
	// player x + 2.7.
	float tempPosX=myTransform.position.x+2.7f*(-1*myTransform.localScale.x);
	Vector3 tempExplosionPosition=explosion.position;
	tempExplosionPosition.x=tempPosX;
	explosion.position=tempExplosionPosition;
	int tempPosY=0;
	tempExplosionPosition=explosion.position;
	tempExplosionPosition.y=tempPosY;
	explosion.position=tempExplosionPosition;
	explosionRenderer.material.mainTexture=explosionTexture1;
	float tempRend=1.0f;
	Color tempExplosionColor=explosionRenderer.material.color;
	tempExplosionColor.a=tempRend;
	explosionRenderer.material.color=tempExplosionColor;
	float tempSide=myTransform.position.x+2.7f*(-1*myTransform.localScale.x);
	Vector3 tempFlashPosition=whiteFlash.position;
	tempFlashPosition.x=tempSide;
	whiteFlash.position=tempFlashPosition;
	int tempFatal=0;
	tempFlashPosition=whiteFlash.position;
	tempFlashPosition.y=tempFatal;
	whiteFlash.position=tempFlashPosition;
	float tempColor=1.0f;
	Color tempFlashColor=whiteFlashRenderer.material.color;
	tempFlashColor.a=tempColor;
	whiteFlashRenderer.material.color=tempFlashColor;
}

/// <summary>
/// Scripted tutorial run as a coroutine. It sets the button fields directly and moves the button
/// graphics to match. Because demo mode skips Update's per-frame button reset, each value holds
/// until the script changes it. The script spawns one weak zombie, enters the tutorial house, swaps
/// to the shotgun, walks off, fades out and returns to the menu.
/// </summary>
public IEnumerator demo()
{
// The player walks toward -x for 4 seconds with no pressed graphic shown.
rightButton=1;
yield return new WaitForSeconds(4);
rightButton=0;
yield return new WaitForSeconds(.3f);
Transform balloon;
// Speech balloons are placed 16.5 units toward -z from the camera and destroyed shortly before the
// next step.
balloon=(Transform)Instantiate(balloon1, cameraTransform.position+new Vector3(0,0,16.5f*-1), Quaternion.identity);
StartCoroutine(destroyAfterTimer(balloon.gameObject,2.8f));
yield return new WaitForSeconds(3.2f);
balloon=(Transform)Instantiate(balloon2, cameraTransform.position+new Vector3(0,0.3f*-1,16.5f*-1), Quaternion.identity);
StartCoroutine(destroyAfterTimer(balloon.gameObject,3.5f));
yield return new WaitForSeconds(3.8f);
// Pressed graphics sit at y -2.37 and released ones at -4.37, the same values Update uses.
float rightButtonPressY=2.37f*-1;
Vector3 rightButtonPressPosition=rightButtonGraphic.localPosition;
rightButtonPressPosition.y=rightButtonPressY;
rightButtonGraphic.localPosition=rightButtonPressPosition;
rightButton=1;
yield return new WaitForSeconds(.7f);
float rightButtonReleaseY=4.37f*-1;
Vector3 rightButtonReleasePosition=rightButtonGraphic.localPosition;
rightButtonReleasePosition.y=rightButtonReleaseY;
rightButtonGraphic.localPosition=rightButtonReleasePosition;
rightButton=0;
float leftButtonPressY=2.37f*-1;
Vector3 leftButtonPressPosition=leftButtonGraphic.localPosition;
leftButtonPressPosition.y=leftButtonPressY;
leftButtonGraphic.localPosition=leftButtonPressPosition;
leftButton=1;
yield return new WaitForSeconds(1);
float rightButtonHoldY=2.37f*-1;
Vector3 rightButtonHoldPosition=rightButtonGraphic.localPosition;
rightButtonHoldPosition.y=rightButtonHoldY;
rightButtonGraphic.localPosition=rightButtonHoldPosition;
rightButton=1;
float leftButtonReleaseY=4.37f*-1;
Vector3 leftButtonReleasePosition=leftButtonGraphic.localPosition;
leftButtonReleasePosition.y=leftButtonReleaseY;
leftButtonGraphic.localPosition=leftButtonReleasePosition;
leftButton=0;
yield return new WaitForSeconds(.8f);
float rightButtonFinalY=4.37f*-1;
Vector3 rightButtonFinalPosition=rightButtonGraphic.localPosition;
rightButtonFinalPosition.y=rightButtonFinalY;
rightButtonGraphic.localPosition=rightButtonFinalPosition;
rightButton=0;
yield return new WaitForSeconds(.6f);
balloon=(Transform)Instantiate(balloon3, cameraTransform.position+new Vector3(0,0.5f*-1,16.5f*-1), Quaternion.identity);
StartCoroutine(destroyAfterTimer(balloon.gameObject,3.5f));
yield return new WaitForSeconds(3.5f);
Transform spawnedZombie;
// The demo zombie emerges 2.7 units toward -x, facing like the -x spawner's zombies, with fixed
// health 6, speed 0.75 and cash value 18.
spawnedZombie=(Transform)Instantiate(zombiePrefab, myTransform.position+new Vector3(2.7f*-1,0.015f*-1,0.17f), Quaternion.identity);
int spawnDirection=-1;
Vector3 spawnedZombieScale=spawnedZombie.localScale;
spawnedZombieScale.x=spawnDirection;
spawnedZombie.localScale=spawnedZombieScale;
spawnedZombie.gameObject.animation.Play("emerge");
ZombieScript spawnedZombieScript;
spawnedZombieScript=(ZombieScript)spawnedZombie.GetComponent("ZombieScript");
spawnedZombieScript.underground=true;
spawnedZombieScript.health=6;
spawnedZombieScript.moveSpeed=0.75f;
spawnedZombieScript.cashValue=18;
Transform dirtEffect;
dirtEffect=(Transform)Instantiate(dirtPrefab, spawnedZombie.position+new Vector3(0,0,0.07f), Quaternion.identity);
StartCoroutine(destroyAfterTimer(dirtEffect.gameObject,3.0f));	
emergeSound.pitch=Random.Range(0.9f,1.2f);
emergeSound.Play();
updateZombieList();
yield return new WaitForSeconds(1);
autofire=true;
fireButton=1;
yield return new WaitForSeconds(1.8f);
fireButton=0;
yield return new WaitForSeconds(.7f);
float rightButtonRaiseY=2.37f*-1;
Vector3 rightButtonRaisePosition=rightButtonGraphic.localPosition;
rightButtonRaisePosition.y=rightButtonRaiseY;
rightButtonGraphic.localPosition=rightButtonRaisePosition;
rightButton=1;
yield return new WaitForSeconds(2.1f);
float rightButtonLowerY=4.37f*-1;
Vector3 rightButtonLowerPosition=rightButtonGraphic.localPosition;
rightButtonLowerPosition.y=rightButtonLowerY;
rightButtonGraphic.localPosition=rightButtonLowerPosition;
rightButton=0;
yield return new WaitForSeconds(.5f);
balloon=(Transform)Instantiate(balloon4, cameraTransform.position+new Vector3(0,0,16.5f*-1), Quaternion.identity);
StartCoroutine(destroyAfterTimer(balloon.gameObject,3.5f));
yield return new WaitForSeconds(3.9f);
// Finds the door by name and the house by tag. The tutorial level creates a single house for them
// to match.
door=GameObject.Find("DoorMarker").transform;
doorAnim=GameObject.FindWithTag("House").animation;
doorAnim["door"].normalizedTime=0f;
doorAnim.Play("door");
indoors=true;
door1Sound.Play();
houseTimer=0f;
myAnimation.Play("enter"+animset);
// Faces the player toward the door the same way the touch handler does. autoPilotScript's demo
// branch then runs the slide, hide and loot timing.
if(door.position.x>myTransform.position.x)
{
int doorFacingDirection=-1;
Vector3 doorFacingScale=myTransform.localScale;
doorFacingScale.x=doorFacingDirection;
myTransform.localScale=doorFacingScale;
}
else
{	
int doorFacingDirectionAlt=1;
Vector3 doorFacingScaleAlt=myTransform.localScale;
doorFacingScaleAlt.x=doorFacingDirectionAlt;
myTransform.localScale=doorFacingScaleAlt;
}
// The wait gives the indoor sequence time to pass its 1.4 second loot point.
yield return new WaitForSeconds(3.5f);
balloon=(Transform)Instantiate(balloon5, cameraTransform.position+new Vector3(0.2f*-1,0.4f,16.5f*-1), Quaternion.identity);
StartCoroutine(destroyAfterTimer(balloon.gameObject,3.5f));
yield return new WaitForSeconds(3.9f);
// Leaves the house the same way Update's indoor tap does: door animation, sound, sprite shown,
// facing set to scale.x 1 and the enter clip replayed.
indoors=false;
doorAnim["door"].normalizedTime=0f;
doorAnim.Play("door");
door1Sound.Play();
myRenderer.enabled=true;
int resetFacingDirection=1;
Vector3 resetFacingScale=myTransform.localScale;
resetFacingScale.x=resetFacingDirection;
myTransform.localScale=resetFacingScale;
myAnimation["enter"+animset].enabled=true;
myAnimation["enter"+animset].normalizedTime=0f;
myAnimation.Play("enter"+animset);
float rightButtonRaise2Y=2.37f*-1;
Vector3 rightButtonRaise2Position=rightButtonGraphic.localPosition;
rightButtonRaise2Position.y=rightButtonRaise2Y;
rightButtonGraphic.localPosition=rightButtonRaise2Position;
rightButton=1;
yield return new WaitForSeconds(1.0f);
float rightButtonLower2Y=4.37f*-1;
Vector3 rightButtonLower2Position=rightButtonGraphic.localPosition;
rightButtonLower2Position.y=rightButtonLower2Y;
rightButtonGraphic.localPosition=rightButtonLower2Position;
rightButton=0;
yield return new WaitForSeconds(.4f);
balloon=(Transform)Instantiate(balloon6, cameraTransform.position+new Vector3(0.2f,0.4f,16.5f*-1), Quaternion.identity);
StartCoroutine(destroyAfterTimer(balloon.gameObject,3.5f));
yield return new WaitForSeconds(3.9f);
// The demo gave weaponsOwned 2, so the shotgun is available.
weaponSwap("shotgun");
yield return new WaitForSeconds(1.5f);
// Each 0.1 second tap fires one shot. The shotgun is not autofire, so Update turns fireButton into
// 2 after the shot, and the script then sets it back to 0.
fireButton=1;
yield return new WaitForSeconds(0.1f);
fireButton=0;
yield return new WaitForSeconds(1);
fireButton=1;
yield return new WaitForSeconds(0.1f);
fireButton=0;
yield return new WaitForSeconds(2);
// The final walk runs during the last balloon and the fade-out.
rightButton=1;
yield return new WaitForSeconds(1);
balloon=(Transform)Instantiate(balloon7, cameraTransform.position+new Vector3(0,0,16.5f*-1), Quaternion.identity);
StartCoroutine(destroyAfterTimer(balloon.gameObject,3.5f));
yield return new WaitForSeconds(2.70f);
// Activating the fader with fade type out darkens the screen before the menu returns.
fader.active=true;
Fadein faderScript=(Fadein)fader.GetComponent("Fadein");
faderScript.fadeType="out";
yield return new WaitForSeconds(1.2f);
// The button is released and this object's AudioSource stopped before the teardown.
rightButton=0;
audio.Stop();
// demoMode is cleared only after returnToMenu, so the demo branches stay in effect until the
// session has been torn down.
returnToMenu();
demoMode=false;
}
}
