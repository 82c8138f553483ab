/*
 * Checks GameStatus, which keeps the player's progress in GameData keys, and two race managers.
 * Install resets the game and then calls DataInit to write the first-launch values. Tests then
 * edit GameData directly to fake progress and read it back through GameStatus. The race manager
 * tests load Scene1 and call CarManager and RoadManager members through ComponentFactory.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameStatusTests
{
	/// <summary>
	/// DataInit must follow Fresh, because the reset clears all saved data and DataInit is what
	/// seeds it again.
	/// </summary>
	static void Install() { Play.Fresh(); GameStatus.DataInit(); }

	[Fact]
	public void StartingDataOnFirstLaunchOnlyAndMoneyChanges()
	{
		Install();
		Assert.Equal(1000, GameStatus.GetTotalGold());
		Assert.Equal(0, GameStatus.GetTotalJewel());
		Assert.Equal(1, GameStatus.GetCurrentMoto());
		Assert.Equal(0, GameStatus.GetCurrentScene());
		Assert.True(GameStatus.GetSoundStatus());
		Assert.Equal(GameQuality.Middle, GameStatus.GetCurrentQualityStatus());
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		// The flag picks the sign: false spends and true earns. Gold goes 1000 − 300 + 50 = 750,
		// and jewels go 0 + 20 − 5 = 15.
		GameStatus.ChangeCurrentGold(300, false);
		GameStatus.ChangeCurrentGold(50, true);
		GameStatus.ChangeCurrentJewel(20, true);
		GameStatus.ChangeCurrentJewel(5, false);
		GameStatus.SetCurrentMoto(2);
		// A second DataInit keeps the saved values, so the starting data is not written over
		// existing progress.
		GameStatus.DataInit();
		Assert.Equal(750, GameStatus.GetTotalGold());
		Assert.Equal(15, GameStatus.GetTotalJewel());
		Assert.Equal(2, GameStatus.GetCurrentMoto());
	}

	[Fact]
	public void BikeSlotsTracksAndBlacklistKeepTheirNumbering()
	{
		Install();
		// Bike status is queried with a number one higher than the one passed to UnLockMoto, so
		// unlocking 1 opens bike 2. Tracks and blacklist slots use the same number for setting and
		// reading.
		Assert.True(GameStatus.GetCurrentMotoStatus(1));
		Assert.False(GameStatus.GetCurrentMotoStatus(2));
		GameStatus.UnLockMoto(1);
		Assert.True(GameStatus.GetCurrentMotoStatus(2));
		Assert.False(GameStatus.GetCurrentMotoStatus(3));
		Assert.True(GameStatus.GetCurrentSceneStatus(0));
		Assert.False(GameStatus.GetCurrentSceneStatus(1));
		GameStatus.UnLockScene(1);
		Assert.True(GameStatus.GetCurrentSceneStatus(1));
		Assert.False(GameStatus.GetCurrentSceneStatus(2));
		GameStatus.ChangeBlackListStatus(2, 1);
		Assert.Equal(1, GameStatus.GetBlackListStatus(2));
		Assert.Equal(0, GameStatus.GetBlackListStatus(1));
	}

	[Fact]
	public void AchievementProgressStopsAtExactly100()
	{
		Install();
		GameData.SetInt("destroyCar", 1);
		// One of three gives 33.333…, which is returned as text and compared to three decimal
		// places.
		Assert.Equal(100f / 3f, float.Parse(GameStatus.GetAchievementProgress(AchievementType.AchievementDestoryCar, 3)), 3);
		GameData.SetInt("destroyCar", 100);
		Assert.Equal("100", GameStatus.GetAchievementProgress(AchievementType.AchievementDestoryCar, 100));
		// 150 of a target of 100 is still reported as "100", so progress is capped.
		GameData.SetInt("destroyCar", 150);
		Assert.Equal("100", GameStatus.GetAchievementProgress(AchievementType.AchievementDestoryCar, 100));
		// Only the starting bike is owned, and 1 of a target of 4 gives 25.
		Assert.Equal("25", GameStatus.GetAchievementProgress(AchievementType.AchievementAllMoto, 4));
		Assert.Equal("0", GameStatus.GetAchievementProgress(AchievementType.AchievementBlackListTopOne, 1));
		// Setting status 2 on slot 0 completes the achievement for the top of the blacklist.
		GameStatus.ChangeBlackListStatus(0, 2);
		Assert.Equal("100", GameStatus.GetAchievementProgress(AchievementType.AchievementBlackListTopOne, 1));
		Assert.False(GameStatus.GetAchievementStatus(AchievementType.AchievementMile));
		GameStatus.AchievementComplete(AchievementType.AchievementMile);
		Assert.True(GameStatus.GetAchievementStatus(AchievementType.AchievementMile));
		Assert.False(GameStatus.GetAchievementStatus(AchievementType.AchievementSaveMe));
	}

	[Fact]
	public void DailyMissionAndMessageFollowTheDate()
	{
		Install();
		var data = DataManger.GetInstance();
		// Asked twice, today's mission is the same. It is chosen as DayOfYear % 8, so day 45 would
		// give mission 5.
		Assert.Equal(GameStatus.GetToDayMission(data).desc, GameStatus.GetToDayMission(data).desc);
		Assert.Equal(data.GetMissionData(DateTime.Now.DayOfYear % 8).desc, GameStatus.GetToDayMission(data).desc);
		var key = DailyMissionKey.DailyMissionDestroy;
		Assert.Equal("0", GameStatus.GetTodayMissionProgress(key, 10));
		GameData.SetInt(key.ToString(), 5);
		Assert.Equal("50", GameStatus.GetTodayMissionProgress(key, 10));
		GameData.SetInt(key.ToString(), 10);
		Assert.Equal("100", GameStatus.GetTodayMissionProgress(key, 10));
		GameData.SetInt(key.ToString(), 12);
		Assert.Equal("100", GameStatus.GetTodayMissionProgress(key, 10));
		// An old stamp in missionDate makes the next progress call treat the day as new. It resets
		// the daily counters to 0, including the mile counter, and stamps a new date.
		GameData.SetInt("missionDate", 20000101);
		GameData.SetInt(DailyMissionKey.DailyMissionMile.ToString(), 700);
		Assert.Equal("0", GameStatus.GetTodayMissionProgress(key, 10));
		Assert.Equal(0, GameData.GetInt(DailyMissionKey.DailyMissionMile.ToString(), -1));
		Assert.NotEqual(20000101, GameData.GetInt("missionDate", 0));

		// ChangeMessageToUnRead raises the unread flag once per date. After the flag is cleared by
		// hand, another call on the same date leaves it at 0, and only an old messageDate lets it
		// set 1 again.
		Assert.Equal(0, GameStatus.GetUnReadMessage());
		GameStatus.ChangeMessageToUnRead();
		Assert.Equal(1, GameStatus.GetUnReadMessage());
		GameData.SetInt("unReadMessage", 0);
		GameStatus.ChangeMessageToUnRead();
		Assert.Equal(0, GameStatus.GetUnReadMessage());
		GameData.SetInt("messageDate", 20000101);
		GameStatus.ChangeMessageToUnRead();
		Assert.Equal(1, GameStatus.GetUnReadMessage());
	}

	[Fact]
	public void RechargeDepleteQualityAndNetwork()
	{
		Install();
		Assert.False(GameStatus.GetFirstRechargeStatus());
		GameStatus.FirstRechargeComplete();
		Assert.True(GameStatus.GetFirstRechargeStatus());
		// Every collision type must cost a negative amount.
		foreach (CollisonType type in Enum.GetValues(typeof(CollisonType)))
			Assert.True(GameStatus.GetDeplete(type) < 0);
		// The quality settings Low, Middle and High map to Unity quality levels 0, 1 and 2.
		GameStatus.SetQualityLevel(GameQuality.High);
		Assert.Equal(GameQuality.High, GameStatus.GetCurrentQualityStatus());
		Assert.Equal(2, QualitySettings.GetQualityLevel());
		// NotReachable reads as offline, and carrier data reads as online.
		Application.internetReachability = NetworkReachability.NotReachable;
		Assert.False(GameStatus.NetWorkStatus());
		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		Assert.True(GameStatus.NetWorkStatus());
	}
}

public class RaceManagerTests
{
	[Fact]
	public void CarManagerSwitchesCollidersAndVelocities()
	{
		// Scene1 holds three cars tagged "Car".
		Play.Start("Scene1", 0.1f);
		var cars = GameObject.FindGameObjectsWithTag("Car");
		Assert.Equal(3, cars.Length);
		// Velocities are saved before stopping so that the values after resuming can be compared
		// with them.
		var speeds = cars.Select(c => c.rigidbody.velocity).ToArray();
		ComponentFactory.carManager.CarAllTriggerTrue();
		Assert.All(cars, c => Assert.True(c.collider.isTrigger));
		ComponentFactory.carManager.CarAllTriggerFalse();
		Assert.All(cars, c => Assert.False(c.collider.isTrigger));
		ComponentFactory.carManager.StopAllCarForSaveMe();
		Assert.All(cars, c => Assert.Equal(Vector3.zero, c.rigidbody.velocity));
		ComponentFactory.carManager.ResumeAllCarForSaveMe();
		Assert.Equal(speeds, cars.Select(c => c.rigidbody.velocity).ToArray());
		// Guards against a trivial pass in which every car was standing still anyway.
		Assert.NotEqual(Vector3.zero, speeds[0]);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void MoveRoadPutsTheRearmostPieceAhead()
	{
		Play.Start("Scene1", 0.1f);
		// Three road pieces sit 100 apart. MoveRoad moves the rearmost piece 300 ahead: Road0 goes
		// from 0 to 300, then Road1 goes from 100 to 400, and Road2 stays at 200.
		float[] z = { 0, 100, 200 };
		Assert.Equal(z, Enumerable.Range(0, 3).Select(i => Play.Find("Road" + i).transform.position.z).ToArray());
		ComponentFactory.roadManager.MoveRoad();
		Assert.Equal(300f, Play.Find("Road0").transform.position.z);
		ComponentFactory.roadManager.MoveRoad();
		Assert.Equal(400f, Play.Find("Road1").transform.position.z);
		Assert.Equal(200f, Play.Find("Road2").transform.position.z);
		Assert.Empty(Host.errors);
	}
}
