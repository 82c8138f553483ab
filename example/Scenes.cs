/*
 * Registers with Host, by name, a builder for each scene and prefab; each builder makes named
 * objects with Host.Named or new GameObject, sets their tags, positions and fields, and adds the
 * game's scripts. Home builds the menu: dialogs start hidden, and each screen or panel object gets
 * its UI script plus the child buttons that script's fields point at. The three track scenes share
 * Race, which builds the camera, traffic, road pieces, managers, boss and triggers. Loading only
 * hands on to the track named in Config.sceneName, and both Home and Race end by adding the music
 * player.
 */
using ThinksquirrelSoftware.Utilities;
using UnityEngine;

/// <summary>
/// The host's part of the built game: what the saved scenes and prefabs hold, made with the
/// engine stand-in. Each scene puts the game's scripts on the objects their fields name.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Host.RegisterScene("Home", Home);
		// LoadingUI's Start loads Config.sceneName, so that field must be set before "Loading" is
		// loaded.
		Host.RegisterScene("Loading", () => Host.Named("Loading").AddComponent<LoadingUI>());
		Host.RegisterScene("Scene1", Race);
		Host.RegisterScene("Scene2", Race);
		Host.RegisterScene("Scene3", Race);
		for (int i = 1; i <= 8; i++) {
			// name is declared inside the loop, so each lambda captures its own copy; capturing i
			// would give every prefab the value 9 once the loop ends.
			string name = "ManLeadAndMoto" + i;
			Host.RegisterPrefab("Motor/" + name, () => Bike(name));
		}
		Host.RegisterPrefab("Item/daodan", () => {
			var missile = new GameObject("daodan");
			missile.AddComponent<BoxCollider>().isTrigger = true;
			missile.AddComponent<Rigidbody>();
			missile.transform.FindChild("Fire").gameObject.AddComponent<ParticleEmitter>();
			missile.AddComponent<Daodan>();
			return missile;
		});
		Host.RegisterPrefab("Item/Coins", () => {
			var coin = new GameObject("Coins");
			coin.AddComponent<BoxCollider>().isTrigger = true;
			coin.AddComponent<GoldRotation>();
			return coin;
		});
	}

	static GameObject Bike(string name)
	{
		var bike = new GameObject(name);
		// The tag is the enum's name, "MotorControl", matching scripts that compare tags by
		// ElementTag name.
		bike.tag = ElementTag.MotorControl.ToString();
		bike.AddComponent<BoxCollider>();
		bike.AddComponent<Rigidbody>();
		bike.AddComponent<MotoControl>();
		bike.transform.FindChild("LeftHit").gameObject.AddComponent<LeftHit>();
		bike.transform.FindChild("RightHit").gameObject.AddComponent<RightHit>();
		bike.transform.FindChild("Shadow").gameObject.AddComponent<Shadow>();
		return bike;
	}

	static void Home()
	{
		// These dialogs start inactive until a screen opens them; Click refuses buttons inside
		// them while they are hidden.
		foreach (var hidden in new[] { "newPack", "rateView", "dialog", "updateName", "ranking_scene", "updateNameDialog", "pay_dialog", "dialog_scene" })
			Host.Named(hidden).SetActive(false);
		Host.Named("updateNameDialog").transform.FindChild("Name_Input");
		Host.Named("windowsCenter").AddComponent<HomepageUI>();
		var splash = Host.Named("Splash");
		// The splash's texture field points at the splash object itself.
		splash.AddComponent<SplashUI>().texture = splash;
		Host.Named("setting").AddComponent<SettingsUI>();
		var configure = Host.Named("configure_scene");
		var configureUI = configure.AddComponent<ConfigureUI>();
		// The field name is spelled cunfigure_scene, as ConfigureUI declares it.
		configureUI.cunfigure_scene = configure;
		configureUI.back = configure.transform.FindChild("Back_Button").gameObject;
		var garage = Host.Named("chooseCar_scene");
		garage.AddComponent<ChooseMotoUI>().chooseCar = garage;
		garage.transform.FindChild("Back_Button");
		Host.Named("achievement_scene").AddComponent<AchievementUI>();
		Host.Named("ranking_scene").AddComponent<RankingUI>();
		var shop = Host.Named("recharge_scene");
		var recharge = shop.AddComponent<RechargeUI>();
		// Five of each, found as "Gold1_Button" to "Gold5_Button" and "Diamond1_Button" to
		// "Diamond5_Button": index i looks up the name with i + 1.
		recharge.GoldButton = new GameObject[5];
		recharge.DiamondButton = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			recharge.GoldButton[i] = shop.transform.FindChild("Gold" + (i + 1) + "_Button").gameObject;
			recharge.DiamondButton[i] = shop.transform.FindChild("Diamond" + (i + 1) + "_Button").gameObject;
		}
		Music();
	}

	static void Music()
	{
		var music = Host.Named("AudioManger").AddComponent<AudioManger>();
		// Three clips, distinguished only by name.
		music.audio = new AudioClip[] { new AudioClip { name = "bgm1" }, new AudioClip { name = "bgm2" }, new AudioClip { name = "bgm3" } };
	}

	static void Race()
	{
		var camera = Host.Named("Main Camera");
		// "MainCamera" is the tag Unity's Camera.main looks for.
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 3, -3);
		camera.AddComponent<CameraFollow>();
		Host.Named("GoldManager").AddComponent<GoldManager>();
		Host.Named("CarManager").AddComponent<CarManager>();
		for (int i = 0; i < 3; i++) {
			var car = Host.Named("Car" + i);
			car.tag = ElementTag.Car.ToString();
			// Car0 stands at (-2.5, 0, 60), Car1 at (0, 0, 100) and Car2 at (2.5, 0, 140), each
			// moving along +z at 8.
			car.transform.position = new Vector3(-2.5f + 2.5f * i, 0, 60 + 40 * i);
			car.AddComponent<BoxCollider>();
			car.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 8);
		}
		var roads = Host.Named("RoadManager").AddComponent<RoadManager>();
		roads.roads = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			roads.roads[i] = Host.Named("Road" + i);
			// Road0, Road1 and Road2 sit at z 0, 100 and 200; RoadManager.MoveRoad derives the
			// spacing (200 - 0) / 2 = 100 from them and moves the rearmost piece to z 300.
			roads.roads[i].transform.position = new Vector3(0, 0, 100 * i);
		}
		Host.Named("SoundEffect").AddComponent<SoundEffect>();
		Host.Named("GamePlayModel").AddComponent<GamePlayModel>();
		Host.Named("tipsObj").SetActive(false);
		Host.Named("GameTipsManager").AddComponent<GameTipsManager>();
		Host.Named("Baozha").AddComponent<Baozha>();
		Host.Named("DestoryObj").AddComponent<DestoryObj>().removeTime = 2f;
		var boss = Host.Named("BossAI");
		// Tagged BossAI by enum name, as ElementTag names it.
		boss.tag = ElementTag.BossAI.ToString();
		boss.AddComponent<BossMotorAI>();
		boss.AddComponent<BossManager>();
		Host.Named("left").AddComponent<BoxCollider>();
		Host.Named("right").AddComponent<BoxCollider>();
		Host.Named("MoveRoad").AddComponent<MoveRoad>();
		Host.Named("JiaYouTrigger").AddComponent<JiaYouTrigger>();
		Host.Named("FinishTrigger").AddComponent<FinishTrigger>();
		Host.Named("MagicExit").AddComponent<MagicExit>();
		var truck = Host.Named("MagicLogic");
		truck.AddComponent<MagicLogic>();
		Host.Named("MotoManager").AddComponent<MotoManager>();
		// Sent once the other race objects are built; SendMessage reaches every script on the
		// MagicLogic object that has RecordDistance.
		truck.SendMessage("RecordDistance");
		Music();
	}
}
