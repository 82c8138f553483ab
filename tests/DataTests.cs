/*
 * Checks that the game's data tables and interface texts load with the expected values. Every
 * DataTests case starts from Play.Fresh, which resets the host and every static Config setting,
 * and then reads through the DataManger singleton. LanguageTests instead switches StringConfig
 * between its two languages and compares all of its public static text fields.
 */
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class DataTests
{
	/// <summary>
	/// Fetched on each use rather than stored, so a test always talks to whatever instance
	/// GetInstance hands out after the reset.
	/// </summary>
	static DataManger Data { get { return DataManger.GetInstance(); } }

	[Fact]
	public void BikesTracksAndObstaclesReadTheirFiles()
	{
		Play.Fresh();
		var moto = Data.LoadMotoData("5");
		Assert.Equal("Blaze", moto.GetMotoName());
		Assert.Equal("烈焰", moto.GetMotoCNName());
		Assert.Equal(35f, moto.GetLimitSpeed());
		Assert.Equal(2.5f, moto.GetAcceleration());
		Assert.True(moto.IsSkill());
		Assert.Equal(20, moto.GetSkillCD());
		Assert.Equal(50, moto.GetNeedJewels());
		Assert.Equal(8, Data.LoadMotoAmount());
		Assert.Equal(2, Data.LoadSceneAmount());
		// With two tracks counted, this looks up key "2", which ties the last track's id to the
		// count.
		var track = Data.GetSceneData(Data.LoadSceneAmount().ToString());
		Assert.Equal("Desert Track", track.scene_name);
		Assert.Equal("沙漠赛道", track.scene_cnName);
		Assert.Equal(2000, track.unlockGold);
		Assert.Equal(5000, track.unlockReward);
		var obstacle = Data.GetStaticObstacleData("2");
		Assert.Equal("Barrel", obstacle.obstacleType);
		Assert.Equal(10, obstacle.minTime);
		Assert.Equal(30, obstacle.maxTime);
		Assert.Equal(-4f, obstacle.leftPostion);
		Assert.Equal(4f, obstacle.rightPostion);
	}

	/// <summary>
	/// Switches the current culture to one that writes decimals with a comma and groups with a dot.
	/// Values such as 25.25 and 0.99 can only come out if the data is parsed the same way whatever
	/// the device's culture.
	/// </summary>
	[Fact]
	public void DecimalsReadTheSameOnADecimalCommaDevice()
	{
		Play.Fresh();
		var culture = CultureInfo.CurrentCulture;
		// The invariant culture is read-only, so it has to be cloned before its separators can be
		// changed.
		var comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
		comma.NumberFormat.NumberDecimalSeparator = ",";
		comma.NumberFormat.NumberGroupSeparator = ".";
		CultureInfo.CurrentCulture = comma;
		try {
			Assert.Equal(25.25f, Data.LoadMotoData("1").GetLimitSpeed());
			Assert.Equal(-3.5f, Data.GetStaticObstacleData("0").leftPostion);
			Assert.Equal(1.2f, Data.GetAchievementData(AchievementType.AchievementBlackListTopOne).gift_reward_buff);
			Assert.Equal(0.99f, Data.GetRechargeData(0).dollar);
		} finally {
			// Restored in finally so that a failed assertion cannot leave the comma culture in
			// place for later tests.
			CultureInfo.CurrentCulture = culture;
		}
	}

	[Fact]
	public void ItemsBossesAchievementsAndRewardsReadTheirFiles()
	{
		Play.Fresh();
		var item = Data.GetItemData(ItemType.Phantom);
		Assert.Equal("隐身", item.item_cnName);
		Assert.Equal(120, item.item_price);
		Assert.Equal(10, item.item_cd);
		Assert.Equal(8, item.item_duration);
		var boss = Data.GetBossData("1");
		Assert.Equal("Viper", boss.boss_name);
		Assert.Equal(3000, boss.boss_gold);
		Assert.Equal(6000, boss.boss_winReward);
		Assert.Equal("moto_phantom", boss.boss_moto);
		var achievement = Data.GetAchievementData(AchievementType.AchievementBlackListTopOne);
		Assert.Equal("击败黑名单第一名。", achievement.achievement_cnDesc);
		Assert.Equal(1f, achievement.achievement_value);
		Assert.Equal(1.2f, achievement.gift_reward_buff);
		var reward = Data.GetRewardInfo("Truck");
		Assert.Equal(100, reward.reward_min);
		Assert.Equal(200, reward.reward_max);
	}

	[Fact]
	public void MessagesMissionsAndShopPacksReadTheirFiles()
	{
		Play.Fresh();
		// Messages and missions are looked up by int index, while bikes, bosses and obstacles take
		// string ids.
		var message = Data.GetMessageData(2);
		Assert.Equal("Garage", message.message_title);
		Assert.Equal("击败Boss并收集钻石来解锁它们的摩托。", message.message_cnContent);
		var mission = Data.GetMissionData(7);
		Assert.Equal(300, mission.conis);
		Assert.Equal(3000, mission.mile);
		Assert.Equal(10, mission.rewardJewel);
		Assert.Equal(1000, mission.rewardReward);
		// There are eight missions, and GameStatusTests picks today's mission as DayOfYear % 8, so
		// the two counts must stay in step.
		Assert.Equal(8, Data.GetMissionCount());
		var pack = Data.GetRechargeData(9);
		Assert.Equal(300, pack.jewel);
		Assert.Equal(300, pack.gift_jewel);
		Assert.Equal(19.99f, pack.dollar);
		Assert.Equal("diamond_pack_5", pack.id);
	}

	[Fact]
	public void TipsAndWarningsFollowTheLanguage()
	{
		Play.Start("Scene1", 0.1f);
		Config.language = "en";
		Assert.Equal("The boss is right behind you!", Data.GetWarning(WarningType.BossNear));
		// Tips are drawn repeatedly, and each draw is checked against the six texts for the
		// current language.
		for (int i = 0; i < 10; i++)
			Assert.Contains(Data.GetTips(), new[] { "Tilt the phone to steer between the cars.",
				"Pick up fuel cans before the tank runs dry.", "Nitro makes you immune to crashes while it lasts.",
				"The magnet pulls in every coin nearby.", "Earn bounty to unlock the bosses of the blacklist.",
				"Boss bikes have a special skill." });
		Config.language = "cn";
		Assert.Equal("油量不足！请拾取油桶。", Data.GetWarning(WarningType.FuelLow));
		for (int i = 0; i < 10; i++)
			Assert.Contains(Data.GetTips(), new[] { "倾斜手机在车流中穿行。", "在油箱耗尽前拾取油桶。",
				"使用氮气期间不会被撞毁。", "磁铁会吸取附近所有金币。", "获得赏金可以解锁黑名单中的Boss。",
				"Boss摩托拥有特殊技能。" });
		// Host.errors collects the errors raised while the scene ran, and it must stay empty.
		Assert.Empty(Host.errors);
	}
}

public class LanguageTests
{
	/// <summary>
	/// Reads every public static field of StringConfig and casts each to string, so a field of
	/// another type would make the cast throw.
	/// </summary>
	static string[] Texts()
	{
		return typeof(StringConfig).GetFields(BindingFlags.Public | BindingFlags.Static)
			.Select(f => (string)f.GetValue(null)).ToArray();
	}

	[Fact]
	public void LanguageSwitchesEveryText()
	{
		StringConfig.language("cn");
		var cn = Texts();
		Assert.Equal("开始", StringConfig.HomePage_Start);
		Assert.Equal("高清画质", StringConfig.Settings_Medium);
		Assert.Equal("解锁成功", StringConfig.Dialog_UnLock_Success);
		StringConfig.language("en");
		var en = Texts();
		Assert.Equal("Play", StringConfig.HomePage_Start);
		Assert.Equal("Middle Quality", StringConfig.Settings_Medium);
		Assert.Equal("Unlock Success", StringConfig.Dialog_UnLock_Success);
		// Zip pairs the two snapshots field by field. Every text must be present in both languages
		// and must differ between them.
		Assert.All(cn.Zip(en), p => { Assert.NotNull(p.First); Assert.NotNull(p.Second); Assert.NotEqual(p.First, p.Second); });
		StringConfig.language("cn");
		// "CN" does not select the Chinese texts: the snapshot taken afterwards matches the
		// English one.
		StringConfig.language("CN");
		Assert.Equal(en, Texts());
	}
}
