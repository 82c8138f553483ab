/*
 * Drives race scenes. RacePlay.Ride starts a fresh install, seeds the starting data, picks a bike,
 * loads Scene1 and runs it. Each test then sends messages, fires trigger touches and steps time
 * through the host, watching the bike's MotoControl, the play model's durability and named effect
 * emitters. Durations are checked by reading state shortly before and shortly after the expected
 * moment, usually 0.2 s apart.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Race scenes: a fresh install (or the bike set first) loads "Scene1" through the host.</summary>
static class RacePlay
{
	/// <summary>
	/// SetCurrentMoto must come after DataInit, which writes the starting bike, and before
	/// LoadLevel, which spawns whichever bike is current.
	/// </summary>
	public static MotoControl Ride(int moto, float seconds)
	{
		Play.Fresh();
		GameStatus.DataInit();
		GameStatus.SetCurrentMoto(moto);
		Host.LoadLevel("Scene1");
		Host.Run(seconds);
		return ComponentFactory.motoManager.motoControl;
	}

	public static MotoControl Bike { get { return ComponentFactory.motoManager.motoControl; } }
	public static string Name { get { return Bike.gameObject.name; } }
	public static float Durable { get { return ComponentFactory.gamePlayModel.durable; } }
	/// <summary>
	/// An effect counts as on when the first child of the named child object emits particles.
	/// </summary>
	public static bool Emits(string child) { return Bike.transform.FindChild(child).GetChild(0).GetComponent<ParticleEmitter>().emit; }
	/// <summary>
	/// True only when all three traffic cars, Car0 to Car2, are triggers.
	/// </summary>
	public static bool CarsTrigger { get { return Enumerable.Range(0, 3).All(i => Host.Lookup("Car" + i).collider.isTrigger); } }
	public static float CarSpeed { get { return Host.Lookup("Car0").rigidbody.velocity.z; } }
}

public class RaceLoadingTests
{
	[Fact]
	public void LoadingGoesOnToTheChosenTrack()
	{
		Play.Fresh();
		// The target track is set before Loading runs. Within 0.1 s, Loading has moved on to
		// Scene2 with the default bike 1 spawned.
		Config.sceneName = "Scene2";
		Host.LoadLevel("Loading");
		Host.Run(0.1f);
		Assert.Equal("Scene2", Host.loadedLevel);
		Assert.NotNull(Host.Lookup("ManLeadAndMoto1(Clone)"));
		Assert.Empty(Host.errors);
	}
}

public class RaceSpawnTests
{
	[Fact]
	public void SpawnsCurrentBikeWithItsDataAndCameraFollowsThroughSpeedPad()
	{
		var bike = RacePlay.Ride(3, 0.5f);
		Assert.Equal("ManLeadAndMoto3(Clone)", bike.gameObject.name);
		// These are bike 3's minimum speed, limit, nitro speed, acceleration and deceleration, and
		// it starts with 70 durability.
		Assert.Equal(new[] { 3f, 31f, 42f, 2.1f, 7.4f }, new[] { bike.minSpeed, bike.limitSpeed, bike.n2oSpeed, bike.acceleration, bike.deceleration });
		Assert.Equal(70f, RacePlay.Durable);
		var cam = ComponentFactory.cameraFollow;
		Assert.Same(bike.transform, cam.cameraObject);
		System.Func<float> back = () => bike.transform.position.z - cam.transform.position.z;
		Assert.True(bike.transform.position.z > 0);
		// The camera starts 3 behind the bike.
		Assert.Equal(3f, back(), 3);
		// A speed pad raises the limit by 10, from 31 to 41, for about 1.04 s while the camera
		// falls back to about 4. 1.1 s after the limit drops back, the camera is 3 behind again
		// and the effect is off.
		Play.Do("send " + RacePlay.Name + " StartSpeedUp");
		Assert.Equal(41f, bike.limitSpeed);
		Assert.True(RacePlay.Emits("SpeedUp"));
		Host.Run(0.5f);
		Assert.InRange(back(), 3.4f, 3.6f);
		Host.Run(0.54f);
		Assert.InRange(back(), 3.95f, 4.05f);
		Assert.Equal(31f, bike.limitSpeed);
		Host.Run(1.1f);
		Assert.Equal(3f, back(), 3);
		Assert.False(cam.SpeedUpMode);
		Assert.False(RacePlay.Emits("SpeedUp"));

		// Under nitro, a speed pad leaves the limit at the nitro speed of 42, and the bike keeps
		// gaining speed.
		Play.Do("send " + RacePlay.Name + " StartN2O", "wait 1", "send " + RacePlay.Name + " StartSpeedUp");
		Assert.Equal(42f, bike.limitSpeed);
		float speed = bike.currentSpeed;
		Host.Run(0.1f);
		Assert.True(bike.currentSpeed > speed);
		Assert.Empty(Host.errors);
	}
}

public class RaceRidingTests
{
	[Fact]
	public void ThrottleGearsSteeringWallsAndGunfire()
	{
		var bike = RacePlay.Ride(1, 0.02f);
		var gains = new List<float>();
		var gears = new List<int>();
		float z = bike.transform.position.z;
		// Steps one frame at a time until the limit is reached, capped at 2000 steps.
		for (int i = 0; i < 2000 && bike.currentSpeed < bike.limitSpeed; i++) {
			float speed = bike.currentSpeed;
			Host.Step();
			float gain = (float)System.Math.Round(bike.currentSpeed - speed, 3);
			// Records each new per-frame gain, skipping the final step, which is cut short at the
			// limit.
			if (bike.currentSpeed < bike.limitSpeed && (gains.Count == 0 || gains.Last() != gain)) gains.Add(gain);
			if (gears.Count == 0 || gears.Last() != MotoControl.gear) gears.Add(MotoControl.gear);
		}
		// acceleration 1.5 × 0.02 s × 4, 1.5, 0.5, 0.2 by quarter of the 3..25.25 range
		Assert.Equal(new[] { 0.12f, 0.045f, 0.015f, 0.006f }, gains);
		Assert.Equal(25.25f, bike.currentSpeed);
		// Gears before 2 are skipped; from there, each gear from 2 to 5 appears once and in order.
		Assert.Equal(new[] { 2, 3, 4, 5 }, gears.SkipWhile(g => g != 2));
		Assert.True(bike.transform.position.z > z + 300);
		float x = bike.transform.position.x;
		// A steering axis of 0.2 held for one second shifts the bike 4 to 5.1 toward positive x.
		// With the axis released, a device tilt of −0.2 moves it more than 3 the other way.
		Play.Do("axis 0.2", "wait 1");
		Assert.InRange(bike.transform.position.x - x, 4f, 5.1f);
		x = bike.transform.position.x;
		Play.Do("axis 0");
		Input.acceleration = new Vector3(-0.2f, 0, 0);
		Host.Run(1);
		Assert.True(bike.transform.position.x < x - 3);
		Input.acceleration = Vector3.zero;

		// A left side touch halves the speed from 25.25 to 12.625 and leaves 45 durability, with
		// sparks on the HitRight emitter.
		Play.Do("touch " + RacePlay.Name + " left");
		Assert.Equal(12.625f, bike.currentSpeed);
		Assert.Equal(45f, RacePlay.Durable);
		Assert.True(RacePlay.Emits("HitRight"));
		// A second left touch 0.3 s later costs nothing, and the bike is speeding up again. A
		// right touch 0.3 s after that costs 5 and moves the sparks to HitLeft.
		Play.Do("wait 0.3", "touch " + RacePlay.Name + " left");
		Assert.Equal(45f, RacePlay.Durable);
		Assert.True(bike.currentSpeed > 12.625f);
		Play.Do("wait 0.3", "touch " + RacePlay.Name + " right");
		Assert.Equal(40f, RacePlay.Durable);
		Assert.True(RacePlay.Emits("HitLeft"));
		Assert.False(RacePlay.Emits("HitRight"));
		// gunfire within 0.7 s of the last hit is ignored
		Play.Do("send " + RacePlay.Name + " NorreVioSlow 1");
		Assert.Equal(40f, RacePlay.Durable);
		Assert.False(RacePlay.Emits("HitFront"));
		// After 0.72 s the gunfire counts: it costs 8 durability, turns on the HitFront sparks and
		// plays the gun sound.
		Play.Do("wait 0.72", "send " + RacePlay.Name + " NorreVioSlow 1");
		Assert.Equal(32f, RacePlay.Durable);
		Assert.True(RacePlay.Emits("HitFront"));
		Assert.Same(ComponentFactory.soundEffect.gun, ComponentFactory.soundEffect.effectSource.lastOneShot);
		Assert.Empty(Host.errors);
	}
}

public class RaceItemTests
{
	[Fact]
	public void ItemsRunForTheirItemConfigDurations()
	{
		// Bike 1's limit is 25.25. Nitro raises it to 39 at once, and the hidden item makes the
		// cars triggers.
		var bike = RacePlay.Ride(1, 3);
		Play.Do("send " + RacePlay.Name + " StartN2O", "send " + RacePlay.Name + " StartHidden",
			"send " + RacePlay.Name + " StartXitieshi", "send " + RacePlay.Name + " StartDaoDan");
		Assert.Equal(39f, bike.limitSpeed);
		Assert.True(RacePlay.CarsTrigger);
		Host.Run(1);
		// After one second the magnet sits on the bike's position, and the missile is more than 5
		// ahead with its flame on.
		var magnet = Host.Lookup("xitieshi(Clone)");
		var missile = Host.Lookup("daodan(Clone)");
		Assert.Equal(bike.transform.position.z, magnet.transform.position.z);
		Assert.Equal(bike.transform.position.x, magnet.transform.position.x);
		Assert.True(missile.transform.position.z > bike.transform.position.z + 5);
		Assert.True(missile.transform.FindChild("Fire").GetComponent<ParticleEmitter>().emit);
		// Nitro ends between 4.9 and 5.1 s after it began. The limit returns to 25.25 while the
		// bike, still above 30, slows down with isN2OSpeed set.
		Host.Run(3.9f);
		Assert.True(bike.isN2O);
		Host.Run(0.2f);
		Assert.False(bike.isN2O);
		Assert.True(bike.isN2OSpeed);
		Assert.Equal(25.25f, bike.limitSpeed);
		Assert.True(bike.currentSpeed > 30);
		// The hidden, magnet and missile items end between 7.9 and 8.1 s. The cars are solid
		// again, the magnet's mesh is hidden and the missile is gone, and the bike is back at
		// exactly 25.25.
		Host.Run(2.8f);
		Assert.True(ComponentFactory.carManager.isHidden && ComponentFactory.goldManager.isLodestone);
		Assert.NotNull(Host.Lookup("daodan(Clone)"));
		Host.Run(0.2f);
		Assert.False(ComponentFactory.carManager.isHidden);
		Assert.False(RacePlay.CarsTrigger);
		Assert.False(ComponentFactory.goldManager.isLodestone);
		Assert.False(magnet.transform.GetChild(0).GetComponent<MeshRenderer>().enabled);
		Assert.Null(Host.Lookup("daodan(Clone)"));
		Assert.False(bike.isN2OSpeed);
		Assert.Equal(25.25f, bike.currentSpeed);

		// SaveMe stops the bike and resets the gear to 1 within 1.4 s. The cars keep their speed
		// of 8 until between 1.4 and 1.6 s. StopSaveMe gives the cars back their 8, and the bike
		// moves again.
		Play.Do("send " + RacePlay.Name + " StartSaveMe", "wait 1.4");
		Assert.Equal(0f, bike.currentSpeed);
		Assert.Equal(1, MotoControl.gear);
		Assert.Equal(8f, RacePlay.CarSpeed);
		Host.Run(0.2f);
		Assert.Equal(0f, RacePlay.CarSpeed);
		Play.Do("send " + RacePlay.Name + " StopSaveMe", "wait 0.2");
		Assert.Equal(8f, RacePlay.CarSpeed);
		Assert.True(bike.currentSpeed > 0);
		Assert.Empty(Host.errors);
	}
}

public class RaceBossSkillTests
{
	[Fact]
	public void BossSkillsEndAfterTheBikesSkillDuration()
	{
		// Bike 6's Boss3 skill ends between 5.9 and 6.1 s, which also turns off its Boss3 effect.
		var bike = RacePlay.Ride(6, 0.1f);
		Config.motorModel = null; // quick start: the configure screen never set it
		Play.Do("send " + RacePlay.Name + " StartBoss3Skill", "wait 5.9");
		Assert.True(bike.isUsedBoss3Skill);
		Assert.True(bike.transform.FindChild("Boss3").GetChild(0).gameObject.activeSelf);
		Host.Run(0.2f);
		Assert.False(bike.isUsedBoss3Skill);
		Assert.False(bike.transform.FindChild("Boss3").GetChild(0).gameObject.activeSelf);
		Assert.Empty(Host.errors);

		// Bike 7's Boss4 skill makes the cars triggers and lays a ground object at the bike's z.
		// Both last 6.9 to 7.1 s, after which the ground object is removed.
		bike = RacePlay.Ride(7, 0.1f);
		Play.Do("send " + RacePlay.Name + " StartBoss4Skill", "wait 6.9");
		Assert.True(RacePlay.CarsTrigger);
		var ground = Host.Lookup("Boss4_Ground(Clone)");
		Assert.Equal(bike.transform.position.z, ground.transform.position.z);
		Host.Run(0.2f);
		Assert.False(RacePlay.CarsTrigger);
		Assert.Null(Host.Lookup("Boss4_Ground(Clone)"));
		Assert.Empty(Host.errors);

		// Bike 8's Boss5 skill sets the limit to 50 for 7.9 to 8.1 s. Afterwards the limit is 40
		// and isN2OSpeed is still set.
		bike = RacePlay.Ride(8, 0.1f);
		Play.Do("send " + RacePlay.Name + " StartBoss5Skill");
		Assert.Equal(50f, bike.limitSpeed);
		Host.Run(7.9f);
		Assert.True(bike.isUsedBoss5Skill);
		Host.Run(0.2f);
		Assert.False(bike.isUsedBoss5Skill);
		Assert.Equal(40f, bike.limitSpeed);
		Assert.True(bike.isN2OSpeed);

		// Boss2 spawns a Moto_Lieyan clone. After StopBoss2Skill, the skill flag stays on for
		// another 1.9 to 2.1 s.
		Play.Do("send " + RacePlay.Name + " StartBoss2Skill");
		Assert.NotNull(Host.Lookup("Moto_Lieyan(Clone)"));
		Play.Do("send " + RacePlay.Name + " StopBoss2Skill", "wait 1.9");
		Assert.True(bike.isUsedBoss2Skill);
		Host.Run(0.2f);
		Assert.False(bike.isUsedBoss2Skill);
		Assert.Empty(Host.errors);
	}
}

public class RaceCoinTests
{
	static GameObject[] Coins()
	{
		// Coins are found among untagged objects by clone name and sorted front to back.
		return GameObject.FindGameObjectsWithTag("Untagged").Where(g => g.name == "Coins(Clone)").OrderBy(g => g.transform.position.z).ToArray();
	}

	[Fact]
	public void LaysTwoRowsOfSixAndReusesReturnedCoins()
	{
		RacePlay.Ride(1, 0.5f);
		var coins = Coins();
		Assert.Equal(12, coins.Length);
		// There are two rows of six coins, 2 apart, starting at 160 and at 220. All coins in a row
		// share one of five lanes.
		Assert.Equal(new[] { 160f, 162, 164, 166, 168, 170, 220, 222, 224, 226, 228, 230 }, coins.Select(c => c.transform.position.z));
		Assert.Contains(coins[0].transform.position.x, new[] { -5, -2.5f, 0, 2.5f, 5 });
		Assert.All(coins.Take(6), c => Assert.Equal(coins[0].transform.position.x, c.transform.position.x));
		// An id that matches no coin changes nothing.
		ComponentFactory.goldManager.LostGoldCacheByID(-1);
		Host.Step();
		Assert.Equal(12, Coins().Length);
		var lost = coins[0];
		// Returning a coin hides it. On the next step it reappears at 280, 60 beyond the second
		// row's start just as 220 is beyond 160, and the total grows to 17.
		ComponentFactory.goldManager.LostGoldCacheByID(lost.GetInstanceID());
		Assert.False(lost.activeSelf);
		Host.Step();
		Assert.True(lost.activeSelf);
		Assert.Equal(280f, lost.transform.position.z);
		Assert.Equal(17, Coins().Length);
		Assert.Empty(Host.errors);
	}
}

public class RaceHitTests
{
	[Fact]
	public void TrafficAndBossHitsSlowTheBikeUnlessNitro()
	{
		// After 3 s on bike 1, a traffic car hit leaves 40 durability and a speed of 4.5. The
		// collision sound only comes within the next 0.34 s.
		var bike = RacePlay.Ride(1, 3);
		var sound = ComponentFactory.soundEffect;
		Play.Do("touch LeftHit Car0");
		Assert.Equal(40f, RacePlay.Durable);
		Assert.Equal(4.5f, bike.currentSpeed);
		Assert.True(RacePlay.Emits("HitRight"));
		Assert.Null(sound.effectSource.lastOneShot);
		Play.Do("wait 0.34");
		Assert.Same(sound.collision, sound.effectSource.lastOneShot);
		Assert.False(RacePlay.Emits("HitRight"));

		// faster than the boss: 5 below the boss; slower: 5 off its own speed
		Play.Do("wait 1");
		float speed = bike.currentSpeed;
		// Worked with bike speed s: a boss at s − 1 drops the bike to s − 6. A boss at 30, now
		// faster than the bike, takes 5 more to reach s − 11. Neither boss hit costs durability.
		Host.Lookup("BossAI").GetComponent<BossMotorAI>().currentSpeed = speed - 1;
		Play.Do("touch RightHit BossAI");
		Assert.Equal(speed - 6, bike.currentSpeed, 3);
		Host.Lookup("BossAI").GetComponent<BossMotorAI>().currentSpeed = 30;
		Play.Do("touch LeftHit BossAI");
		Assert.Equal(speed - 11, bike.currentSpeed, 3);
		Assert.Equal(40f, RacePlay.Durable);

		// Under nitro, neither car hit changes speed or durability.
		Play.Do("send " + RacePlay.Name + " StartN2O", "wait 0.5");
		speed = bike.currentSpeed;
		Play.Do("touch RightHit Car1", "touch LeftHit Car2");
		Assert.Equal(speed, bike.currentSpeed);
		Assert.Equal(40f, RacePlay.Durable);
		Assert.Empty(Host.errors);
	}
}

public class RaceRoadTriggerTests
{
	static float Z(string name) { return Host.Lookup(name).transform.position.z; }

	[Fact]
	public void RoadFuelFinishAndMagicTriggers()
	{
		RacePlay.Ride(1, 0.1f);
		string bike = RacePlay.Name;
		// Only the bike entering MoveRoad shifts a road piece, sending Road0 to 300. A bike exit
		// or a car entering leaves all three in place, and the bike's next entry sends Road1 to
		// 400.
		Play.Do("touch MoveRoad " + bike);
		Assert.Equal(new[] { 300f, 100, 200 }, new[] { Z("Road0"), Z("Road1"), Z("Road2") });
		Play.Do("touch MoveRoad " + bike + " exit", "touch MoveRoad Car0");
		Assert.Equal(new[] { 300f, 100, 200 }, new[] { Z("Road0"), Z("Road1"), Z("Road2") });
		Play.Do("touch MoveRoad " + bike);
		Assert.Equal(400f, Z("Road1"));

		Assert.False(Config.isAddOilRoad);
		float start = Z("JiaYouTrigger");
		// Each bike exit moves the fuel trigger ahead, 200 the first time and 400 the second. It
		// also counts the passes in jiayouCount and sets isAddOilRoad.
		Play.Do("touch JiaYouTrigger " + bike + " exit");
		Assert.Equal(start + 200, Z("JiaYouTrigger"));
		Play.Do("touch JiaYouTrigger " + bike + " exit");
		Assert.Equal(start + 600, Z("JiaYouTrigger"));
		Assert.Equal(2, ComponentFactory.gamePlayModel.jiayouCount);
		Assert.True(Config.isAddOilRoad);

		// The boss reaching the finish first, and then the bike, sets isBossModeFinish to 1.
		Play.Do("touch FinishTrigger BossAI", "touch FinishTrigger " + bike);
		Assert.Equal(1, Config.isBossModeFinish);

		Config.isMagic = true;
		// MagicExit by the bike clears isMagic and hides the magic road.
		Play.Do("touch MagicExit " + bike);
		Assert.False(Config.isMagic);
		Assert.False(ComponentFactory.roadManager.magicRoad.activeSelf);

		// the black hole trails 150 ahead of the camera until it reaches 573 behind the truck
		var truck = Host.Lookup("MagicLogic").transform;
		var hole = truck.FindChild("BlackHole");
		var cam = ComponentFactory.cameraFollow.transform;
		// The truck sits at 30, so its stop is at 603 = 30 + 573. The camera reaching 460 would
		// put the trailing hole at 610, past that stop, so the hole must already be held at 603
		// for the next three steps.
		Assert.Equal(30f, truck.position.z);
		Host.Run(1);
		Assert.InRange(hole.position.z - cam.position.z, 149f, 150f);
		for (int i = 0; i < 5000 && cam.position.z < 460; i++) Host.Step();
		for (int i = 0; i < 3; i++, Host.Step()) Assert.Equal(603f, hole.position.z);
		Assert.Empty(Host.errors);
	}
}

public class RaceEffectTests
{
	[Fact]
	public void BaozhaDestoryObjShadowAndDestoryMoto()
	{
		var bike = RacePlay.Ride(1, 1);
		// These effect objects stand alone, so their own timers can be checked.
		new GameObject("Boom").AddComponent<Baozha>();
		new GameObject("Smoke").AddComponent<DestoryObj>().removeTime = 1.5f;
		// Destroying the bike turns on the front effect first, then the back, left and right ones
		// by 0.62 s.
		Play.Do("send " + RacePlay.Name + " DestoryMoto", "wait 0.02");
		Assert.True(RacePlay.Emits("DestoryFront"));
		Assert.False(RacePlay.Emits("DestoryBack"));
		Host.Run(0.6f);
		Assert.True(RacePlay.Emits("DestoryBack") && RacePlay.Emits("DestoryLeft") && RacePlay.Emits("DestoryRight"));
		// The smoke, with a removeTime of 1.5, is still there at 1.42 s and gone by 1.62 s. The
		// boom object lasts until between 3.92 and 4.12 s.
		Host.Run(0.8f);
		Assert.NotNull(Host.Lookup("Smoke"));
		Host.Run(0.2f);
		Assert.Null(Host.Lookup("Smoke"));
		Host.Run(2.3f);
		Assert.NotNull(Host.Lookup("Boom"));
		Host.Run(0.2f);
		Assert.Null(Host.Lookup("Boom"));

		// An |w| below 0.9 means the bike is rotated by more than about 52°, yet its shadow keeps
		// the flat Euler(90, 0, 0) rotation.
		Assert.True(System.Math.Abs(bike.transform.rotation.w) < 0.9f);
		var flat = Quaternion.Euler(90, 0, 0);
		var shadow = bike.transform.FindChild("Shadow").rotation;
		Assert.Equal(new[] { flat.x, flat.y, flat.z, flat.w }, new[] { shadow.x, shadow.y, shadow.z, shadow.w }, new Near());
		Assert.Empty(Host.errors);
	}

	/// <summary>
	/// Compares floats to within 0.001. The constant hash sends every pair on to Equals.
	/// </summary>
	class Near : IEqualityComparer<float>
	{
		public bool Equals(float a, float b) { return System.Math.Abs(a - b) < 0.001f; }
		public int GetHashCode(float f) { return 0; }
	}
}

public class RaceTipsTests
{
	[Fact]
	public void TipShowsDimsTwiceThenHides()
	{
		RacePlay.Ride(1, 0.1f);
		var tips = Host.Lookup("GameTipsManager").GetComponent<GameTipsManager>();
		// The tip object is hidden first so the test can see tipsView show it.
		tips.tipsObj.SetActive(false);
		tips.tipsView("Mind the truck");
		var label = tips.tipsObj.GetComponent<UILabel>();
		Assert.True(tips.tipsObj.activeSelf);
		Assert.Equal("Mind the truck", label.text);
		int dips = 0;
		bool dim = false;
		float shown = 0;
		// Steps until the tip hides, capped at 5 s of game time.
		while (tips.tipsObj.activeSelf && shown < 5) {
			Host.Step();
			shown += Host.frameTime;
			// A dip counts only when alpha falls below 0.25 after having risen above 0.95 since
			// the last dip, so one slow fade counts once.
			if (!dim && label.color.a < 0.25f) dips++;
			dim = label.color.a < 0.25f ? true : label.color.a > 0.95f ? false : dim;
		}
		// The tip dims twice and then hides after about 3 s.
		Assert.Equal(2, dips);
		Assert.InRange(shown, 2.9f, 3.1f);
		Assert.Empty(Host.errors);
	}
}
