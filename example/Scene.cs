// The host's part of the engine: the scene that the engine would load, built from blank
// placeholders, since the scene file and the art are missing. Every object that the scripts'
// inspector fields, Find paths and tags name is here; the layout is only what the touch zones need.
using System;
using System.Reflection;
using UnityEngine;

public class Scene
{
	/// <summary>
	/// These names build the weapon graphics' names, and their order decides which weapon Host
	/// reports first.
	/// </summary>
	public static readonly string[] Weapons = { "pistol", "shotgun", "automatic", "explosive", "sustained" };

	public GameObject menuCamera;
	public GameObject gameCamera;
	public TitleScreenManager title;
	public Playercontrol player;
	public Transform ui;

	/// <summary>Builds the scene; the engine's LoadScene then wakes it.</summary>
	public static Scene Build()
	{
		Scene scene = new Scene();
		// A 180° turn about y makes a camera look along -z and mirrors x on screen. For example, a
		// point 1 unit to +x of the camera shows at screen x 240 − 48 = 192.
		Quaternion facingBack = Quaternion.Euler(0, 180, 0);

		// The title and menu, 48 units above the street.
		scene.menuCamera = Make("MenuCamera", null, new Vector3(0, 48.7f, 25), typeof(Camera), typeof(AudioListener), typeof(TitleScreenManager), typeof(ScreenOrientationInitialization));
		scene.menuCamera.transform.rotation = facingBack;
		TitleScreenManager title = scene.title = scene.menuCamera.GetComponent<TitleScreenManager>();
		title.titleAnimation = Make("Title", null, new Vector3(0, 50, 12), typeof(Renderer), typeof(Animation)).animation;
		title.menuAnimation = Make("Menu", null, new Vector3(0, 48.7f, 11), typeof(Renderer), typeof(Animation)).animation;
		string[] buttons = { "NewGame", "Resume", "Tutorial" };
		for (int i = 0; i < 3; i++)
		{
			// The buttons stack 1 unit apart. The menu camera sits at y 48.7 and z 25, so their
			// centres land at screen y 208, 160 and 112, each 192 px wide and about 38 px tall.
			// Each button is tagged with its own name.
			GameObject button = Make(buttons[i], null, new Vector3(0, 49.7f - i, 10), typeof(Renderer), typeof(BoxCollider));
			button.tag = buttons[i];
			button.GetComponent<BoxCollider>().size = new Vector3(4, 0.8f, 0.2f);
			GameObject light = Make("ButtonLight" + (char)('A' + i), null, button.transform.position, typeof(Renderer));
			// Each light starts inactive, so neither Found nor the target list sees it. The
			// reflection call fills buttonLightA to buttonLightC in order.
			light.active = false;
			typeof(TitleScreenManager).GetField("buttonLight" + (char)('A' + i)).SetValue(title, light);
		}
		GameObject menuFader = Make("MenuFader", null, new Vector3(0, 48.7f, 20), typeof(Renderer), typeof(Fadein));
		// The menu fader starts fully transparent and inactive, while the game fader further down
		// starts opaque black.
		menuFader.renderer.material.color = new Color(0, 0, 0, 0);
		menuFader.active = false;
		title.fader = menuFader.GetComponent<Fadein>();
		// Asset takes these out of the scene, so they get neither Awake nor Update and only their
		// clones act.
		title.preloadPrefab = Asset("Preload", typeof(Renderer), typeof(SelfDestruct));
		title.loadingText = Asset("LoadingText", typeof(Renderer), typeof(TimedSelfDestruct));
		title.myListener = scene.menuCamera.GetComponent<AudioListener>();

		// The street: the player and the game camera with its UI.
		GameObject playerObject = Make("Player", null, new Vector3(6.093491f, 0, 0), typeof(Playercontrol), typeof(Animation), typeof(AudioSource));
		playerObject.tag = "Player";
		Make("geometry", playerObject.transform, new Vector3(0, 0, 0), typeof(Renderer));
		// The child names match the paths that the scripts look up.
		Make("weaponarm", Make("Uberroot", playerObject.transform, new Vector3(0, 0.8f, 0)).transform, new Vector3(0, 0.3f, 0));
		Playercontrol player = scene.player = playerObject.GetComponent<Playercontrol>();
		player.shellReference = Make("shellReference", playerObject.transform, new Vector3(-0.3f, 1, 0)).transform;

		scene.gameCamera = Make("GameCamera", null, new Vector3(0, 0.8321476f, 24.37534f), typeof(Camera), typeof(AudioListener));
		// The MainCamera tag is what Camera.main finds. The game camera starts inactive with its
		// listener off, leaving the menu camera's listener as the only enabled one.
		scene.gameCamera.tag = "MainCamera";
		scene.gameCamera.transform.rotation = facingBack;
		scene.gameCamera.active = false;
		scene.gameCamera.GetComponent<AudioListener>().enabled = false;
		Transform cam = scene.gameCamera.transform;
		Transform ui = scene.ui = Make("UI", cam, new Vector3(0, 0, -10)).transform;
		Transform markers = Make("UImarkers", ui, new Vector3(0, 0, 0)).transform;
		// Digits wait at y 3, off every marker row (2.8 and 2.3), so Hud reports "-" until a
		// script moves one onto a marker.
		Vector3 parked = new Vector3(0, 3, 0);
		for (int place = 1; place <= 5; place++)
		{
			// The cash markers run from x −4.3 to −3.4 for places 1 to 4. The inner loop's place ≤
			// 4 test means the fifth marker gets no digit objects.
			Make("cashmarker" + place, markers, new Vector3(-4.6f + 0.3f * place, 2.8f, 0));
			for (int digit = 0; digit <= 9 && place <= 4; digit++)
			{
				Make("cash" + digit + place, ui, parked, typeof(Renderer));
			}
		}
		for (int place = 1; place <= 3; place++)
		{
			// The ammo markers step leftward in local x: −3.3, −3.6 and −3.9.
			Make("ammomarker" + place, markers, new Vector3(-3.0f - 0.3f * place, 2.3f, 0));
			for (int digit = 0; digit <= 9; digit++)
			{
				Make("ammo" + digit + place, ui, parked, typeof(Renderer));
			}
		}
		Vector3 weaponMarker = new Vector3(4, 2.5f, 0);
		Make("weaponmarker", markers, weaponMarker);
		foreach (string weapon in Weapons)
		{
			// Only pistol1 starts on the weapon marker, so the status reports icon=pistol at
			// first; every other graphic waits at x 9.
			Make(weapon + "1", ui, weapon == "pistol" ? weaponMarker : new Vector3(9, 2.5f, 0), typeof(Renderer));
			Make(weapon + "2", ui, new Vector3(9, 2.5f, 0), typeof(Renderer));
		}
		player.dollarSign = Make("dollar", ui, parked, typeof(Renderer)).transform;
		player.healthBar1 = Make("healthBar1", ui, new Vector3(0, 3.5f, 0.1f), typeof(Renderer)).transform;
		player.healthBar2 = Make("healthBar2", ui, new Vector3(0, 3.5f, 0), typeof(Renderer)).transform;
		player.rightButtonGraphic = Make("rightButton", ui, new Vector3(-4, -4.37f, 0), typeof(Renderer)).transform;
		player.leftButtonGraphic = Make("leftButton", ui, new Vector3(4, -4.37f, 0), typeof(Renderer)).transform;
		GameObject wiper = Make("Wiper", cam, new Vector3(10.8f, 0, -2), typeof(Renderer), typeof(Wiper));
		wiper.transform.rotation = facingBack;
		wiper.active = false;
		GameObject gameFader = Make("ScreenFade", cam, new Vector3(0, 0, -1), typeof(Renderer), typeof(Fadein));
		gameFader.renderer.material.color = new Color(0, 0, 0, 1);
		gameFader.active = false;
		GameObject levelText = Make("LevelText", cam, new Vector3(1, 1.5f, -10), typeof(Renderer));
		levelText.renderer.enabled = false;
		GameObject levelClear = Make("LevelClearText", cam, new Vector3(0, 1, -10), typeof(Renderer), typeof(Animation));
		levelClear.renderer.enabled = false;
		// Reading the indexer creates the clip state. Because it is the first state, an unnamed
		// Play() plays it; the same holds for "laser" and "door" below.
		_ = levelClear.animation["levelclear"];

		GameObject explosion = Make("Explosion", null, new Vector3(0, -5, 0), typeof(Renderer));
		GameObject whiteFlash = Make("WhiteFlash", null, new Vector3(0, -10, 0), typeof(Renderer));
		GameObject laser = Make("LaserRoot", null, new Vector3(0, -15, 0), typeof(Renderer), typeof(Animation));
		_ = laser.animation["laser"];
		Transform depot = Make("ShellCasingDepot", null, new Vector3(0, 0, 0)).transform;
		// This creates 85 debris pieces in all, each named with its piece and a number from 1,
		// e.g. "blood15", and tagged Debris.
		foreach ((string piece, int count) in new[] { ("shell", 18), ("shotty", 2), ("blood", 15), ("brains", 5), ("spleen", 5), ("organ", 5), ("eyeball", 5), ("limb", 5), ("pile", 5), ("bonepile", 5), ("puddle", 15) })
		{
			for (int i = 1; i <= count; i++)
			{
				Make(piece + i, depot, new Vector3(0, -5, 0), typeof(Renderer)).tag = "Debris";
			}
		}
		Transform store = Make("Store", null, new Vector3(0, -10, 0)).transform;
		Transform storeRoot = Make("ROOT", store, new Vector3(2.5f, 1.2f, 0)).transform;
		for (int slot = 1; slot <= 6; slot++)
		{
			// Slot x positions run from 2.0 for slot 1 down to −2.0 for slot 6, in steps of 0.8.
			Transform slotAnim = Make("slot" + slot + "Anim", storeRoot, new Vector3((3.5f - slot) * 0.8f, 0, 0)).transform;
			typeof(Playercontrol).GetField("storeAnim" + slot).SetValue(player, slotAnim);
			// Slot 1 has two tiers, slots 2 to 5 have three and slot 6 has one, giving 15 icons.
			// Only the tiered icons are tagged storeIcon, and they start 4 units below their slot,
			// while slot6 sits on its slot.
			int tiers = slot == 1 ? 2 : slot == 6 ? 1 : 3;
			for (int tier = 1; tier <= tiers; tier++)
			{
				GameObject icon = Make(slot == 6 ? "slot6" : "slot" + slot + tier, slotAnim, new Vector3(0, slot == 6 ? 0 : -4, 0), typeof(Renderer), typeof(BoxCollider));
				icon.GetComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 0.4f);
				icon.tag = slot == 6 ? "Untagged" : "storeIcon";
			}
		}

		// The prefabs: assets, cloned by the scripts.
		GameObject zombie = Make("Zombie", null, new Vector3(0, 0, 0), typeof(ZombieScript), typeof(Animation));
		zombie.tag = "Zombie";
		Make("zombiegeo", zombie.transform, new Vector3(0, 0, 0), typeof(Renderer));
		Transform bones = Make("uberroot", zombie.transform, new Vector3(0, 0.8f, 0)).transform;
		foreach (string bone in new[] { "blood1", "blood2", "blood3", "blood4", "head", "leftarm", "rightarm", "torso" })
		{
			Make(bone, bones, new Vector3(0, 0, 0));
		}
		// Blanks are filled while the zombie is still a scene object, so its sound objects are
		// made before MakeAsset removes the prefab and its children from the scene.
		FillBlanks(zombie.GetComponent<ZombieScript>());
		Engine.MakeAsset(zombie);
		player.zombiePrefab = zombie.transform;
		for (int i = 1; i <= 4; i++)
		{
			GameObject house = Make("House" + i, null, new Vector3(0, 0, 0), typeof(HouseScript), typeof(Animation), typeof(BoxCollider));
			house.tag = "House";
			_ = house.animation["door"];
			// The collider's centre is lifted 1 unit, so Host and Raycast measure the house at
			// that point.
			house.GetComponent<BoxCollider>().center = new Vector3(0, 1, 0);
			house.GetComponent<BoxCollider>().size = new Vector3(3, 2.5f, 1);
			Make("DoorMarker", house.transform, new Vector3(0, -0.05536f, 1.5624f));
			Make("houseGeo", house.transform, new Vector3(0, 0, 0), typeof(Renderer));
			FillBlanks(house.GetComponent<HouseScript>());
			Engine.MakeAsset(house);
			typeof(Playercontrol).GetField("housePrefab" + i).SetValue(player, house.transform);
		}
		for (int digit = 0; digit <= 9; digit++)
		{
			Transform digitAsset = Asset("Digit" + digit, typeof(Renderer));
			// Clones keep the "Digit" + value name, so Host's Digits reads the value from name[5].
			// For example, "Digit7(Clone)" gives '7'.
			digitAsset.gameObject.tag = "digit";
			typeof(Playercontrol).GetField("level" + digit).SetValue(player, digitAsset);
		}
		foreach (FieldInfo field in typeof(Playercontrol).GetFields())
		{
			if (field.Name.StartsWith("lootIcon"))
			{
				// A lootIcon field gets an asset named without its first four letters, so a field
				// lootIconX gets asset "IconX".
				field.SetValue(player, Asset(field.Name.Substring(4), typeof(Renderer)));
			}
			else if (field.Name.StartsWith("balloon"))
			{
				// A balloon field's asset name swaps the leading "b" for "B". For example, a field
				// balloon1 gets "Balloon1", scaled to 0.2.
				Transform balloon = Asset("B" + field.Name.Substring(1), typeof(Renderer), typeof(TutorialBalloon));
				balloon.localScale = new Vector3(0.2f, 0.2f, 0.2f);
				field.SetValue(player, balloon);
			}
		}
		player.dirtPrefab = Asset("Dirt", typeof(Renderer));
		player.deathScreen = Asset("DeathScreen", typeof(Renderer));

		// What the inspector joins.
		title.playerScript = player;
		title.playerObject = playerObject;
		title.otherCameraObject = scene.gameCamera;
		title.screenFadeObject = gameFader;
		title.playerListener = scene.gameCamera.GetComponent<AudioListener>();
		player.menuScript = title;
		player.menuCamera = scene.menuCamera;
		player.menuFader = menuFader;
		player.menuListener = title.myListener;
		player.myListener = title.playerListener;
		// The records that mainMenuScores draws are parented here, and Host reads them back from
		// this holder.
		player.menuScreen = Make("MenuScreen", null, new Vector3(2.5f, 47.2f, 12)).transform;
		player.cameraTransform = cam;
		player.cameraCamera = scene.gameCamera.camera;
		player.UI = ui;
		player.wiper = wiper.transform;
		player.fader = gameFader;
		player.store = store;
		player.explosion = explosion.transform;
		player.explosionRenderer = explosion.renderer;
		player.whiteFlash = whiteFlash.transform;
		player.whiteFlashRenderer = whiteFlash.renderer;
		player.laserRoot = laser.transform;
		player.laserAnimation = laser.animation;
		player.shellCasingDepot = depot;
		player.levelClearTextRenderer = levelClear.renderer;
		player.levelClearTextAnimation = levelClear.animation;
		player.levelTextObject = levelText;
		player.levelTextRenderer = levelText.renderer;
		player.sidewalk1 = Make("Sidewalk1", null, new Vector3(0, 0, 0.5f), typeof(Renderer)).transform;
		player.sidewalk2 = Make("Sidewalk2", null, new Vector3(0, 0, 0.5f), typeof(Renderer)).transform;
		player.levelStart = Make("LevelStart", null, new Vector3(0, 0, 0)).transform;
		player.levelEnd = Make("LevelEnd", null, new Vector3(0, 0, 0)).transform;
		// Blanks come last, so only fields that are still null get them.
		FillBlanks(title);
		FillBlanks(player);
		return scene;
	}

	static GameObject Make(string name, Transform parent, Vector3 localPosition, params Type[] components)
	{
		GameObject made = new GameObject(name);
		// The parent is set before localPosition, so the position is relative to the parent, or
		// world space when the parent is null.
		made.transform.parent = parent;
		made.transform.localPosition = localPosition;
		foreach (Type component in components)
		{
			made.AddComponent(component);
		}
		return made;
	}

	static Transform Asset(string name, params Type[] components)
	{
		// The object is made at the origin with no parent, then removed from the scene along with
		// its children.
		GameObject asset = Make(name, null, new Vector3(0, 0, 0), components);
		Engine.MakeAsset(asset);
		return asset.transform;
	}

	/// <summary>
	/// Gives every empty sound and texture field its own blank object; an empty list field gets
	/// an empty list, as the inspector saves one.
	/// </summary>
	static void FillBlanks(MonoBehaviour script)
	{
		// GetFields returns only public instance fields, and any field that already holds a value
		// is left alone. Fields of any other type stay null. Each blank sound gets its own object
		// named after the field, and that object stays in the scene.
		foreach (FieldInfo field in script.GetType().GetFields())
		{
			if (field.GetValue(script) != null)
			{
				continue;
			}
			if (field.FieldType == typeof(AudioSource))
			{
				field.SetValue(script, Make(field.Name, null, new Vector3(0, 0, 0), typeof(AudioSource)).audio);
			}
			else if (field.FieldType == typeof(Texture2D))
			{
				field.SetValue(script, new Texture2D());
			}
			else if (field.FieldType.IsArray)
			{
				field.SetValue(script, Array.CreateInstance(field.FieldType.GetElementType(), 0));
			}
		}
	}
}
