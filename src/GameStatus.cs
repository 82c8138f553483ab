/*
 * Keeps the player's progress as typed getters and setters over GameData, one saved key per value,
 * built from a fixed prefix plus an index or an enum name. DataInit must run first to seed a new
 * device; its one-time guard is the "isFrist" key. Achievement and daily mission progress come
 * back as percentage strings through Percent, and daily counters reset the first time they are
 * read on a new day. Mission and recharge data are read from the DataManger the caller passes in.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's saved progress (money, bikes, tracks, items, bosses, achievements, daily mission, settings), kept through GameData.
/// </summary>
public class GameStatus {
	public static void DataInit() {
		// "isFrist" defaults to true, so this seeding runs on an empty store and never again once
		// it sets the key to false.
		if (GameData.GetBool("isFrist", true)) {
			UnLockMoto(0);
			// Slot 0 is unlocked and bike 1 is chosen: bikes are numbered from 1, while their
			// unlock keys count from 0.
			SetCurrentMoto(1);
			UnLockScene(0);
			SetCurrentScene(0);
			SetSoundStatus(true);
			SetQualityLevel(GameQuality.Middle);
			// A new player starts with 1000 gold and no jewels.
			GameData.SetInt("totalGold", 1000);
			GameData.SetInt("totalJewel", 0);
			GameData.SetInt("totalReward", 0);
			GameData.SetBool("isFrist", false);
		}
	}

	public static int GetTotalGold() {
		return GameData.GetInt("totalGold", 0);
	}

	public static int GetTotalJewel() {
		return GameData.GetInt("totalJewel", 0);
	}

	public static int GetTotalReward() {
		return GameData.GetInt("totalReward", 0);
	}

	public static void ChangeCurrentGold(int amount, bool add) {
		// Change reads, adds or subtracts, then writes, without a floor: 1000 gold minus 1500
		// saves -500.
		Change("totalGold", amount, add);
	}

	public static void ChangeCurrentJewel(int amount, bool add) {
		Change("totalJewel", amount, add);
	}

	public static int GetCurrentMoto() {
		return GameData.GetInt("currentMoto", 1);
	}

	public static void SetCurrentMoto(int moto) {
		GameData.SetInt("currentMoto", moto);
	}

	public static bool GetCurrentMotoStatus(int moto) {
		// Bike n reads key "moto" + (n - 1), so bike 1 reads "moto0", the slot DataInit unlocks.
		return GameData.GetBool("moto" + (moto - 1), false);
	}

	public static void UnLockMoto(int slot) {
		GameData.SetBool("moto" + slot, true);
	}

	public static int GetCurrentScene() {
		return GameData.GetInt("currentScene", 0);
	}

	public static void SetCurrentScene(int scene) {
		GameData.SetInt("currentScene", scene);
	}

	public static bool GetCurrentSceneStatus(int scene) {
		return GameData.GetBool("scene" + scene, false);
	}

	public static void UnLockScene(int scene) {
		GameData.SetBool("scene" + scene, true);
	}

	public static int GetItemNum(ItemType type) {
		// Keys are "item" plus the enum name, such as "itemAim".
		return GameData.GetInt("item" + type, 0);
	}

	public static void AddItemNum(ItemType type, int num) {
		GameData.SetInt("item" + type, GetItemNum(type) + num);
	}

	public static int GetBlackListStatus(int i) {
		return GameData.GetInt("blackList" + i, 0);
	}

	public static void ChangeBlackListStatus(int i, int status) {
		GameData.SetInt("blackList" + i, status);
	}

	public static string GetAchievementProgress(AchievementType type, float total) {
		float value;
		switch (type) {
		case AchievementType.AchievementMile:
			value = GameData.GetInt("totalMile", 0);
			break;
		case AchievementType.AchievementTotalReward:
			value = GetTotalReward();
			break;
		case AchievementType.AchievementDestoryCar:
			value = GameData.GetInt("destroyCar", 0);
			break;
		case AchievementType.AchievementSaveMe:
			value = GameData.GetInt("saveMeCount", 0);
			break;
		case AchievementType.AchievementBlackListTopOne:
			// Only blacklist status 2 counts, making the value 1 or 0.
			value = GetBlackListStatus(0) == 2 ? 1 : 0;
			break;
		default:
			value = 0;
			// AchievementAllMoto, and any other type, counts the unlocked slots moto0 to moto7, so
			// the value ranges from 0 to 8.
			for (int i = 0; i < 8; i++) {
				if (GameData.GetBool("moto" + i, false))
					value++;
			}
			break;
		}
		return Percent(value, total);
	}

	public static bool GetAchievementStatus(AchievementType type) {
		return GameData.GetBool(type.ToString(), false);
	}

	public static void AchievementComplete(AchievementType type) {
		GameData.SetBool(type.ToString(), true);
	}

	public static MissionModel GetToDayMission(DataManger dataManger) {
		// The day of the year modulo the mission count picks the mission: day 45 with 10 missions
		// gives mission 5; a count of 0 throws DivideByZeroException.
		return dataManger.GetMissionData(DateTime.Now.DayOfYear % dataManger.GetMissionCount());
	}

	public static string GetTodayMissionProgress(DailyMissionKey key, int target) {
		// A stored date other than today zeroes every daily counter, then stamps today, so the
		// day's first read starts from 0.
		if (GameData.GetInt("missionDate", 0) != Today()) {
			foreach (DailyMissionKey k in Enum.GetValues(typeof(DailyMissionKey)))
				GameData.SetInt(k.ToString(), 0);
			GameData.SetInt("missionDate", Today());
		}
		return Percent(GameData.GetInt(key.ToString(), 0), target);
	}

	public static void ChangeMessageToUnRead() {
		// Marks a message unread at most once per day, on the first call of a new day.
		if (GameData.GetInt("messageDate", 0) != Today()) {
			GameData.SetInt("unReadMessage", 1);
			GameData.SetInt("messageDate", Today());
		}
	}

	public static int GetUnReadMessage() {
		return GameData.GetInt("unReadMessage", 0);
	}

	public static List<RechargeModel> GetRechargeInfo(DataManger dataManger) {
		List<RechargeModel> list = new List<RechargeModel>();
		// Always returns exactly ten entries, for indexes 0 to 9.
		for (int i = 0; i < 10; i++)
			list.Add(dataManger.GetRechargeData(i));
		return list;
	}

	public static bool GetFirstRechargeStatus() {
		return GameData.GetBool("firstRecharge", false);
	}

	public static void FirstRechargeComplete() {
		GameData.SetBool("firstRecharge", true);
	}

	public static bool GetSoundStatus() {
		return GameData.GetBool("sound", true);
	}

	public static void SetSoundStatus(bool status) {
		GameData.SetBool("sound", status);
	}

	public static GameQuality GetCurrentQualityStatus() {
		// With nothing saved, Middle is returned; the stored int is cast back to the enum.
		return (GameQuality)GameData.GetInt("quality", (int)GameQuality.Middle);
	}

	public static void SetQualityLevel(GameQuality quality) {
		GameData.SetInt("quality", (int)quality);
		// Applied to the engine at once as well as saved; the enum value is the quality level
		// index.
		QualitySettings.SetQualityLevel((int)quality);
	}

	public static bool NetWorkStatus() {
		return Application.internetReachability != NetworkReachability.NotReachable;
	}

	public static float GetDeplete(CollisonType type) {
		switch (type) {
		case CollisonType.Car:
			// Values are negative: they are amounts added to durability, 10 for a car, 5 for a
			// confine and 8 for anything else.
			return -10f;
		case CollisonType.Confine:
			return -5f;
		default:
			return -8f;
		}
	}

	private static void Change(string key, int amount, bool add) {
		GameData.SetInt(key, GameData.GetInt(key, 0) + (add ? amount : -amount));
	}

	private static int Today() {
		// Gives one number per local calendar day, year * 10000 + month * 100 + day, so any two
		// different days compare unequal.
		return DateTime.Now.Year * 10000 + DateTime.Now.Month * 100 + DateTime.Now.Day;
	}

	private static string Percent(float value, float total) {
		// Capped at "100"; otherwise value * 100 / total, formatted with the current culture: 3 of
		// 8 gives "37.5". A total of 0 with a value of 0 gives "100" and does not divide.
		if (value >= total)
			return "100";
		return (value * 100f / total).ToString();
	}
}
