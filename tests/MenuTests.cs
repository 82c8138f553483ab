/*
 * Drives the Home menu as a player would. Buttons are clicked by name through Play.Do, and labels
 * and visibility are read through Play.Text and Play.Shown. HomeLaunch gives a launch with earned
 * progress: it runs a first launch, lets the test write saved values, then reloads Home so its
 * panels are built from those values. Each test ends by requiring Host.errors to be empty.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A fresh install's first launch of Home, then the saved values a player would have earned, then the next launch.</summary>
static class HomeLaunch
{
	/// <summary>
	/// The saved values are written after the first launch has stored its defaults. The reload and
	/// one second of running then let Home read them on start, as it would for a returning player.
	/// </summary>
	public static void Again(Action saved)
	{
		Play.Start("Home", 0.1f);
		saved();
		Host.LoadLevel("Home");
		Host.Run(1f);
	}
}

public class HomePageTests
{
	[Fact]
	public void FirstLaunchShowsLabelsBalancesDateMissionMessagesAndGiftPack()
	{
		Play.Start("Home", 1f);
		Assert.Equal("Play", Play.Text("start/Start_Button/Label"));
		Assert.Equal("BlackList", Play.Text("blackList/Label"));
		Assert.Equal("0", Play.Text("bounty/Label"));
		Assert.Equal("1000", Play.Text("gold/Label"));
		Assert.Equal("0", Play.Text("diamond/Label"));
		var now = DateTime.Now;
		// The date shows the year, a line break, then month/day without zero padding.
		Assert.Equal(now.Year + "\n" + now.Month + "/" + now.Day, Play.Text("date/Date_Button/LabelDate"));
		Assert.Equal("UnFinished", Play.Text("date/Date_Button/Label"));
		// A fresh install starts with one unread message.
		Assert.Equal("1", Play.Text("message/Message_Num_Bg/Label"));
		Assert.True(Play.Shown("newPack"));
		// Once closed, the starter pack stays hidden on later launches too.
		Play.Do("click NewPack_Button", "wait 1");
		Assert.False(Play.Shown("newPack"));
		Host.LoadLevel("Home");
		Host.Run(1f);
		Assert.False(Play.Shown("newPack"));
		Play.Do("click Exit_Button");
		// The Exit button asks the host to quit.
		Assert.True(Host.quit);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void RatePromptOnSixthLaunchUntilRated()
	{
		// Fresh is called without loading a scene, so the loop's first LoadLevel counts as launch
		// 1.
		Play.Fresh();
		for (int launch = 1; launch <= 6; launch++) {
			Host.LoadLevel("Home");
			Host.Run(0.1f);
			// The rate prompt appears on launch 6 only. After the player picks the review button,
			// it stays away through launch 32.
			Assert.True(Play.Shown("rateView") == (launch == 6), "launch " + launch);
			if (launch == 6) {
				Play.Do("click Review_Go_Button", "wait 1");
				Assert.False(Play.Shown("rateView"));
			}
		}
		for (int launch = 7; launch <= 32; launch++) {
			Host.LoadLevel("Home");
			Host.Run(0.1f);
			Assert.False(Play.Shown("rateView"), "launch " + launch);
		}
		Assert.Empty(Host.errors);
	}
}

public class BlacklistTests
{
	[Fact]
	public void BossesUnlockByBountyAndRowsShowTheirStatus()
	{
		// A bounty of 3000 opens slot 3 (status 1), and slot 4 is set to won (status 2), while
		// slots 0 to 2 stay locked. Rows List1 to List5 show slots 0 to 4.
		HomeLaunch.Again(() => { GameData.SetInt("totalReward", 3000); GameStatus.ChangeBlackListStatus(4, 2); });
		Assert.Equal(new[] { 0, 0, 0, 1, 2 }, new[] { 0, 1, 2, 3, 4 }.Select(GameStatus.GetBlackListStatus));
		Play.Do("click Blacklist_Button", "wait 1");
		Assert.True(Play.Shown("blacklist_scene"));
		// A locked row hides the boss's name and its challenge button.
		Assert.Equal("???", Play.Text("blacklist_scene/List3_Bg/BossName_Label"));
		Assert.False(Play.Shown("blacklist_scene/List3_Bg/Challenge3_Button"));
		Assert.Equal("Hammer", Play.Text("blacklist_scene/List4_Bg/BossName_Label"));
		Assert.Equal("1000", Play.Text("blacklist_scene/List4_Bg/GoldNum_Label"));
		Assert.False(Play.Shown("blacklist_scene/List4_Bg/Win_Bg"));
		Assert.True(Play.Shown("blacklist_scene/List4_Bg/Challenge4_Button"));
		// The won row shows 250 gold instead of the full 1000-style price, next to its win badge.
		Assert.Equal("250", Play.Text("blacklist_scene/List5_Bg/GoldNum_Label"));
		Assert.True(Play.Shown("blacklist_scene/List5_Bg/Win_Bg"));
		Assert.Empty(Host.errors);
	}

	static void Challenge(int status, int gold)
	{
		// Gives the slot 0 boss the requested status and the player the requested gold, then opens
		// the blacklist and challenges row 1.
		HomeLaunch.Again(() => { GameData.SetInt("totalReward", 20000); GameData.SetInt("totalGold", gold); GameStatus.ChangeBlackListStatus(0, status); });
		Play.Do("click Blacklist_Button", "wait 1", "click Challenge1_Button");
	}

	[Fact]
	public void ChallengePaysBossGoldOrReGoldAndStartsTheRaceElseOpensTheShop()
	{
		// Status 1 with 6000 gold leaves 1000, so the challenge costs 5000. It also sets motorFlag
		// 5 and ChallengeMode, and the race scene loads on the next run.
		Challenge(1, 6000);
		Assert.Equal(1000, GameStatus.GetTotalGold());
		Assert.Equal(5, BossManager.motorFlag);
		Assert.Equal("ChallengeMode", Config.gameMode);
		Host.Run(0.1f);
		Assert.Equal("Scene1", Host.loadedLevel);
		Assert.Empty(Host.errors);

		// When the boss is already beaten, 3000 gold leaves 500, so the cost is 2500.
		Challenge(2, 3000);
		Assert.Equal(500, GameStatus.GetTotalGold());
		Assert.Equal(5, BossManager.motorFlag);
		Host.Run(0.1f);
		Assert.Equal("Scene1", Host.loadedLevel);

		// 2000 gold is not enough for 2500. Gold is untouched, no boss bike is chosen, and a
		// balance dialog appears. A second later the shop opens while Home stays loaded.
		Challenge(2, 2000);
		Assert.Equal(2000, GameStatus.GetTotalGold());
		Assert.Equal(0, BossManager.motorFlag);
		Assert.Equal(StringConfig.Dialog_Balance_Gold, Play.Text("dialog/Label"));
		Host.Run(1f);
		Assert.True(Play.Shown("recharge_scene"));
		Assert.Equal("Home", Host.loadedLevel);
		Assert.Empty(Host.errors);
	}
}

public class SoundTests
{
	[Fact]
	public void SettingButtonTogglesSoundAndMusicStartsAfterThreeSecondsOnlyWhenOn()
	{
		// Music starts after about three seconds: it is silent at 2.9 s and playing by 3.1 s.
		Play.Start("Home", 2.9f);
		var music = (AudioManger)UnityEngine.Object.FindObjectOfType(typeof(AudioManger));
		Assert.False(music.bgmSource.isPlaying);
		Host.Run(0.2f);
		Assert.True(music.bgmSource.isPlaying);
		Assert.True(music.bgmSource.loop);
		Assert.StartsWith("bgm", music.bgmSource.clip.name);
		// The label text has two spaces between its words.
		Assert.Equal("Sound  On", Play.Text("setting/Setting_Button/Label"));
		Play.Do("click Setting_Button");
		Assert.False(GameStatus.GetSoundStatus());
		Assert.Equal("Sound  Off", Play.Text("setting/Setting_Button/Label"));
		Assert.False(music.bgmSource.isPlaying);

		// With sound saved as off, a reload does not start the music even after four seconds.
		// Switching sound on starts it at once.
		Host.LoadLevel("Home");
		Host.Run(4f);
		music = (AudioManger)UnityEngine.Object.FindObjectOfType(typeof(AudioManger));
		Assert.False(music.bgmSource.isPlaying);
		Assert.Equal("Sound  Off", Play.Text("setting/Setting_Button/Label"));
		Play.Do("click Setting_Button");
		Assert.True(GameStatus.GetSoundStatus());
		Assert.Equal("Sound  On", Play.Text("setting/Setting_Button/Label"));
		Assert.True(music.bgmSource.isPlaying);
		Assert.Empty(Host.errors);
	}
}

public class SettingsTests
{
	[Fact]
	public void QualityAndSoundButtonsSaveAndMoveTheCheckmarks()
	{
		Play.Start("Home", 1f);
		// Each click moves the checkmark to the chosen row and clears the others.
		Play.Do("click Settings_Low_Button", "wait 0.02");
		Assert.Equal(GameQuality.Low, GameStatus.GetCurrentQualityStatus());
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Assert.True(Play.Shown("settings_low/Sprite"));
		Assert.False(Play.Shown("settings_medium/Sprite"));
		Play.Do("click Settings_High_Button", "wait 0.02");
		Assert.Equal(GameQuality.High, GameStatus.GetCurrentQualityStatus());
		Assert.Equal(2, QualitySettings.GetQualityLevel());
		Assert.True(Play.Shown("settings_high/Sprite"));
		Assert.False(Play.Shown("settings_low/Sprite"));
		Play.Do("click Settings_Sound_Button", "wait 0.02");
		Assert.False(GameStatus.GetSoundStatus());
		Assert.False(Play.Shown("settings_sound/Sprite"));
		Assert.Empty(Host.errors);
	}
}

public class AchievementTests
{
	[Fact]
	public void RowsShowProgressAndAFullRowPaysItsGiftOnce()
	{
		HomeLaunch.Again(() => {
			// 10000 miles fills row 1, and a bounty of 12345 shows 24% on row 2.
			// AchievementComplete makes row 4 show its received label instead of its button.
			GameData.SetInt("totalMile", 10000);
			GameData.SetInt("totalReward", 12345);
			GameData.SetInt("saveMeCount", 20);
			GameStatus.AchievementComplete(AchievementType.AchievementSaveMe);
		});
		Play.Do("click Achievement_Button", "wait 1");
		Assert.True(Play.Shown("achievement_scene"));
		Assert.Equal("100%", Play.Text("achievement_sprite1/Percentage_Label"));
		Assert.True(Play.Shown("achievement_sprite1/Receive_Button1"));
		Assert.Equal("24%", Play.Text("achievement_sprite2/Percentage_Label"));
		Assert.False(Play.Shown("achievement_sprite2/Receive_Button2"));
		Assert.True(Play.Shown("achievement_sprite4/Receive_Label"));
		Assert.False(Play.Shown("achievement_sprite4/Receive_Button4"));
		// Receiving row 1 pays 5000 gold and 20 jewels (gold 1000 → 6000, jewels 0 → 20). It also
		// updates the title bar and replaces the button with the Received label.
		Play.Do("click Receive_Button1");
		Assert.Equal(6000, GameStatus.GetTotalGold());
		Assert.Equal(20, GameStatus.GetTotalJewel());
		Assert.Equal("6000", Play.Text("title_scene/Gold/Label"));
		Assert.False(Play.Shown("achievement_sprite1/Receive_Button1"));
		Assert.True(Play.Shown("achievement_sprite1/Receive_Label"));
		Assert.Equal("Received", Play.Text("achievement_sprite1/Receive_Label"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void RowsOnA4To3ScreenShrinkOnceHoweverOftenEntered()
	{
		// Sets a 4:3 screen, which is restored to 1280 × 720 in finally so that later tests see
		// the usual size.
		Screen.width = 1024;
		Screen.height = 768;
		try {
			Play.Start("Home", 4f);
			// The achievement panel is entered twice. A scale of 0.83, rather than 0.83 × 0.83 ≈
			// 0.69, shows the shrink is applied only once.
			Play.Do("click NewPack_Button", "click Achievement_Button", "wait 1", "click Achievement_Back_Button", "wait 1", "click Achievement_Button", "wait 1");
		} finally {
			Screen.width = 1280;
			Screen.height = 720;
		}
		Assert.Equal(0.83f, Play.Find("achievement_sprite1").transform.localScale.x);
		Assert.Empty(Host.errors);
	}
}

public class MessageDateTests
{
	[Fact]
	public void MessageAndDatePanelsOpenAndClose()
	{
		// Each panel opens from its button and closes again from its back button.
		Play.Start("Home", 1f);
		Play.Do("click Message_Button", "wait 1");
		Assert.True(Play.Shown("message_scene"));
		Play.Do("click Message_Back_Button", "wait 1");
		Assert.False(Play.Shown("message_scene"));
		Play.Do("click Date_Button", "wait 1");
		Assert.True(Play.Shown("date_scene"));
		Play.Do("click Date_Back_Button", "wait 1");
		Assert.False(Play.Shown("date_scene"));
		Assert.Empty(Host.errors);
	}
}
