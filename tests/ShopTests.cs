/*
 * Drives the home, configure, garage, shop and ranking screens with scripted Play commands
 * ("click", "wait", "type", "board"), then checks labels, visibility and GameStatus balances
 * against a baseline of 1000 gold and no bounty or diamonds. Most tests begin with
 * Play.Start("Home", 4f). Host.Step advances one level load per call, so track launches are
 * checked at Loading before the race scene. Every test ends by requiring Host.errors to be empty.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ConfigureTests
{
	/// <summary>
	/// Asserting the mode here makes a test fail at setup instead of at a later label lookup.
	/// </summary>
	static void Open()
	{
		Play.Start("Home", 4f);
		Play.Do("click Start_Button", "wait 1");
		Assert.Equal(SceneMode.ConfigureMode, Config.currentMode);
	}

	[Fact]
	public void ConfigureShowsBalancesBrowsesUnlocksAndStartsTrack()
	{
		Open();
		Assert.Equal("1000", Play.Text("title_scene/Gold/Label"));
		Assert.Equal("0", Play.Text("title_scene/Bounty/Label"));
		Assert.Equal("0", Play.Text("title_scene/Diamond/Label"));
		Assert.Equal("Rookie", Play.Text("motoName_Label"));
		Assert.Equal("City Road", Play.Text("map/MapName_Label"));
		// The first track has no left arrow, so the carousel does not wrap.
		Assert.False(Play.Shown("map/Map_Left_Button"));

		Play.Do("click Map_Right_Button");
		Assert.Equal("Seaside Highway", Play.Text("map/MapName_Label"));
		Assert.True(Play.Shown("map/UnLock_Button"));
		Assert.Equal(0, GameStatus.GetCurrentScene());
		// Unlocking costs 500 of the 1000 gold and also selects the track, so the current scene
		// moves from 0 to 1.
		Play.Do("click UnLock_Button");
		Assert.Equal(500, GameStatus.GetTotalGold());
		Assert.True(GameStatus.GetCurrentSceneStatus(1));
		Assert.Equal(1, GameStatus.GetCurrentScene());
		Assert.Equal("500", Play.Text("title_scene/Gold/Label"));

		// Browsing does not change the selection: the current scene stays 1 while the locked third
		// track is shown.
		Play.Do("click Map_Right_Button");
		Assert.Equal("Desert Track", Play.Text("map/MapName_Label"));
		Assert.False(Play.Shown("map/Map_Right_Button"));
		Assert.True(Play.Shown("map/Map_Left_Button"));
		Assert.Equal(1, GameStatus.GetCurrentScene());
		// With 0 bounty, the unlock is refused with the bounty-balance notice, and gold and the
		// lock are left untouched.
		Play.Do("click UnLock_Button");
		Assert.Equal(StringConfig.Dialog_Balance_Bounty, Play.Text("dialog/Label"));
		Assert.Equal(500, GameStatus.GetTotalGold());
		Assert.False(GameStatus.GetCurrentSceneStatus(2));

		// One Step after Go on a locked track still leaves Home loaded and shows the locked
		// notice.
		Play.Do("click Configure_Go_Button");
		Host.Step();
		Assert.Equal(StringConfig.Dialog_Scene_Locked, Play.Text("dialog/Label"));
		Assert.Equal("Home", Host.loadedLevel);

		// Reopening configure shows the selected track, scene 1, whose description comes from
		// scene data "1".
		Play.Do("wait 1", "click Back_Button", "wait 1", "click Start_Button", "wait 4");
		Assert.Equal(DataManger.GetInstance().GetSceneData("1").scene_desc, Play.Text("map/MapDesc_Label"));

		// Right then left returns to the unlocked track 1, which loads as Scene2 after the Loading
		// level.
		Play.Do("click Map_Right_Button", "click Map_Left_Button", "click Configure_Go_Button");
		Host.Step();
		Assert.Equal("Loading", Host.loadedLevel);
		Host.Step();
		Assert.Equal("Scene2", Host.loadedLevel);
		Assert.Equal(GameMode.NormalMode.ToString(), Config.gameMode);
		Host.Run(1f);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void ItemDialogPricesQuantityAndBuysOnlyWhatGoldCovers()
	{
		Open();
		// The item price is 100 per unit; the right arrow raises the quantity field to 2, giving
		// 200.
		Play.Do("click Buy_Button1", "wait 1");
		Assert.True(Play.Shown("dialog_scene"));
		Assert.Equal("100", Play.Text("dialog_scene/Dialog_Gold_Num"));
		Play.Do("click Dialog_Right_Button");
		Assert.Equal("2", Play.Find("dialog_scene/Input").GetComponent<UIInput>().value);
		Assert.Equal("200", Play.Text("dialog_scene/Dialog_Gold_Num"));

		// Typing 12 gives 1200, more than the 1000 held, so the total turns red and the purchase
		// is refused with nothing deducted.
		Play.Do("type Input 12");
		Assert.Equal("1200", Play.Text("dialog_scene/Dialog_Gold_Num"));
		Assert.Equal(Color.red, Play.Find("dialog_scene/Dialog_Gold_Num").GetComponent<UILabel>().color);
		Play.Do("click Dialog_Buy_Button");
		Assert.Equal(StringConfig.Dialog_Balance_Gold, Play.Text("dialog/Label"));
		Assert.Equal(1000, GameStatus.GetTotalGold());
		Assert.Equal(0, GameStatus.GetItemNum(ItemType.Aim));

		// 3 units give 300, which gold covers: the total is white, gold drops from 1000 to 700,
		// three Aim items are added and the dialog closes.
		Play.Do("wait 1", "click Buy_Button1", "wait 1", "type Input 3");
		Assert.Equal("300", Play.Text("dialog_scene/Dialog_Gold_Num"));
		Assert.Equal(Color.white, Play.Find("dialog_scene/Dialog_Gold_Num").GetComponent<UILabel>().color);
		Play.Do("click Dialog_Buy_Button", "wait 1");
		Assert.Equal(700, GameStatus.GetTotalGold());
		Assert.Equal(3, GameStatus.GetItemNum(ItemType.Aim));
		Assert.Equal("700", Play.Text("title_scene/Gold/Label"));
		Assert.False(Play.Shown("dialog_scene"));

		// Back from configure restores home mode, showing the home window and hiding configure.
		Play.Do("click Back_Button", "wait 1");
		Assert.Equal(SceneMode.HomePageMode, Config.currentMode);
		Assert.True(Play.Shown("windowsCenter"));
		Assert.False(Play.Shown("configure_scene"));
		Assert.Empty(Host.errors);
	}
}

public class GarageTests
{
	static void Open()
	{
		Play.Start("Home", 4f);
		Play.Do("click Start_Button", "wait 1", "click Configure_Garage_Button", "wait 1");
		Assert.Equal(SceneMode.ChooseCarMode, Config.currentMode);
		Assert.True(Play.Shown("chooseCar_scene"));
	}

	/// <summary>
	/// Reads the pixel width of a stat bar's foreground. The assertions scale each stat to 234, so
	/// speed 28 of 40 gives (int)163.8 = 163.
	/// </summary>
	static int Bar(string name) { return Play.Find("title_Down/" + name + "_ProgressBar/Foreground").GetComponent<UIWidget>().width; }

	[Fact]
	public void GarageBrowsesBikesBuysWithGoldAndJewelsAndReturnsToConfigure()
	{
		Open();
		// The true flag applies these balance changes before any purchase; after the two buys
		// below, 500 gold and 10 jewels remain.
		GameStatus.ChangeCurrentGold(1500, true);
		GameStatus.ChangeCurrentJewel(60, true);
		Assert.Equal("Rookie", Play.Text("title_Down/motoName_Label"));
		// Viewing the unowned Falcon shows its stats and no skill icon but leaves the current bike
		// at 1.
		Play.Do("click Choose_Right_Button", "wait 0.6");
		Assert.Equal("Falcon", Play.Text("title_Down/motoName_Label"));
		Assert.Equal("Quick off the line with a bigger tank.", Play.Text("title_Down/motoDesc_Label"));
		Assert.False(Play.Shown("title_Down/Skill_Sprite"));
		Assert.Equal((int)(234 * 28 / 40f), Bar("Speed"));
		Assert.Equal((int)(234 * 1.8f / 3f), Bar("Acc"));
		Assert.Equal((int)(234 * 65 / 100f), Bar("Tank"));
		Assert.Equal((int)(234 * 60 / 100f), Bar("Durable"));
		Assert.Equal(1, GameStatus.GetCurrentMoto());

		// Buying selects the bike as well, so the current bike becomes 2 and the gold label
		// follows the balance.
		Play.Do("click BuyCar_Button");
		Assert.Equal(500, GameStatus.GetTotalGold());
		Assert.True(GameStatus.GetCurrentMotoStatus(2));
		Assert.Equal(2, GameStatus.GetCurrentMoto());
		Assert.Equal("500", Play.Text("title_scene/Gold/Label"));

		// Three more right steps reach Blaze, which shows the skill_fire icon; the selection stays
		// on Falcon.
		Play.Do("wait 0.6", "click Choose_Right_Button", "wait 0.6", "click Choose_Right_Button", "wait 0.6", "click Choose_Right_Button", "wait 0.6");
		Assert.Equal("Blaze", Play.Text("title_Down/motoName_Label"));
		Assert.True(Play.Shown("title_Down/Skill_Sprite"));
		Assert.Equal("skill_fire", Play.Find("title_Down/Skill_Sprite").GetComponent<UISprite>().spriteName);
		Assert.Equal(2, GameStatus.GetCurrentMoto());
		// Blaze is paid in jewels only: 60 becomes 10 and gold stays at 500.
		Play.Do("click BuyCar_Button");
		Assert.Equal(10, GameStatus.GetTotalJewel());
		Assert.Equal(500, GameStatus.GetTotalGold());
		Assert.True(GameStatus.GetCurrentMotoStatus(5));
		Assert.Equal(5, GameStatus.GetCurrentMoto());

		// Three left steps land on the owned Falcon, which makes it current again (5 to 2).
		// Passing unowned bikes earlier did not change the selection.
		Play.Do("wait 0.6", "click Choose_Left_Button", "wait 0.6", "click Choose_Left_Button", "wait 0.6", "click Choose_Left_Button", "wait 0.6");
		Assert.Equal(2, GameStatus.GetCurrentMoto());

		// Leaving the garage returns to configure, and its bike label shows the selection made
		// there.
		Play.Do("click Back_Button", "wait 1");
		Assert.Equal(SceneMode.ConfigureMode, Config.currentMode);
		Assert.True(Play.Shown("configure_scene"));
		Assert.False(Play.Shown("chooseCar_scene"));
		Assert.False(Play.Shown("windowsCenter"));
		Assert.Equal("Falcon", Play.Text("motoName_Label"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void GarageShortOfGoldOrJewelsShowsNoticeAndShop()
	{
		Open();
		// With the starting 1000 gold and no top-up, Falcon is refused with the gold notice and
		// the recharge shop opens.
		Play.Do("click Choose_Right_Button", "wait 0.6", "click BuyCar_Button");
		Assert.Equal(StringConfig.Dialog_Balance_Gold, Play.Text("dialog/Label"));
		Assert.True(Play.Shown("recharge_scene"));
		Assert.Equal(1000, GameStatus.GetTotalGold());
		Assert.False(GameStatus.GetCurrentMotoStatus(2));

		// By the end of this browsing the shop is no longer shown. Blaze with 0 jewels then brings
		// the diamond notice and the shop back, and the selection stays on bike 1.
		Play.Do("wait 0.6", "click Choose_Right_Button", "wait 0.6", "click Choose_Right_Button", "wait 0.6", "click Choose_Right_Button", "wait 1");
		Assert.False(Play.Shown("recharge_scene"));
		Play.Do("click BuyCar_Button");
		Assert.Equal(StringConfig.Dialog_Balance_Diamond, Play.Text("dialog/Label"));
		Assert.True(Play.Shown("recharge_scene"));
		Assert.False(GameStatus.GetCurrentMotoStatus(5));
		Assert.Equal(1, GameStatus.GetCurrentMoto());
		Assert.Empty(Host.errors);
	}
}

public class QuickStartTests
{
	[Fact]
	public void QuickStartRunsNormalRaceOnCurrentTrack()
	{
		Play.Start("Home", 4f);
		// A preset challenge mode is overwritten: quick start always runs normal mode on road 0,
		// which loads Scene1.
		Config.gameMode = GameMode.ChallengeMode.ToString();
		Play.Do("click QuickStart_Button");
		Host.Step();
		Assert.Equal("Loading", Host.loadedLevel);
		Host.Step();
		Assert.Equal("Scene1", Host.loadedLevel);
		Assert.Equal(GameMode.NormalMode.ToString(), Config.gameMode);
		Assert.Equal(0, RoadManager.roadIndex);
		Assert.Equal(SceneMode.GamePlayMode, Config.currentMode);
		Host.Run(1f);
		// After a second of play, a clone of the bike prefab numbered for bike 1 exists in the
		// scene.
		Assert.NotNull(Host.Lookup("ManLeadAndMoto1(Clone)"));
		Assert.Empty(Host.errors);
	}
}

public class RechargeTests
{
	static void Open()
	{
		Play.Start("Home", 4f);
		Play.Do("click Recharge_Button", "wait 1");
		Assert.True(Play.Shown("recharge_scene"));
	}

	[Fact]
	public void ShopShowsPacksAndFirstPaidPackGivesDouble()
	{
		Open();
		// The pack list holds five gold packs followed by five diamond packs, so diamond button i
		// uses packs[i + 5]. Gold prices read "$ " with a space, and diamond prices read "$"
		// without one.
		var packs = GameStatus.GetRechargeInfo(DataManger.GetInstance());
		for (int i = 0; i < 5; i++) {
			string gold = "recharge_scene/Gold" + (i + 1) + "_Button/", jewel = "recharge_scene/Diamond" + (i + 1) + "_Button/";
			Assert.Equal(packs[i].coins.ToString(), Play.Text(gold + "Label"));
			// Before any paid recharge, each gift label equals the pack's own amount.
			Assert.Equal(packs[i].coins.ToString(), Play.Text(gold + "RedSprite/GiftNum_Label"));
			Assert.Equal("$ " + packs[i].dollar, Play.Text(gold + "Money_Label"));
			Assert.Equal(packs[i + 5].jewel.ToString(), Play.Text(jewel + "Label"));
			Assert.Equal(packs[i + 5].jewel.ToString(), Play.Text(jewel + "RedSprite/GiftNum_Label"));
			Assert.Equal("$" + packs[i + 5].dollar, Play.Text(jewel + "Money_Label"));
		}

		// When the store does not pay, the dialog shows the buy text with a loading label. At 1.1
		// s it reads "Payment failed", it is still shown at 2.9 s and gone by 3.2 s, with gold and
		// the first-recharge flag unchanged.
		Play.Do("click Gold1_Button", "wait 0.5");
		Assert.True(Play.Shown("pay_dialog"));
		Assert.Equal(StringConfig.GamePlay_PayDialog_Buy, Play.Text("pay_dialog/Label"));
		Assert.True(Play.Shown("pay_dialog/Load_Label"));
		Play.Do("wait 0.6");
		Assert.Equal("Payment failed", Play.Text("pay_dialog/Label"));
		Assert.False(Play.Shown("pay_dialog/Load_Label"));
		Play.Do("wait 1.8");
		Assert.True(Play.Shown("pay_dialog"));
		Play.Do("wait 0.3");
		Assert.False(Play.Shown("pay_dialog"));
		Assert.Equal(1000, GameStatus.GetTotalGold());
		Assert.False(GameStatus.GetFirstRechargeStatus());

		// The first paid pack adds its coins plus an equal gift: 1000 becomes 3000 and the
		// first-recharge flag is set.
		UnityPlayerActivity.current.storePays = true;
		Play.Do("click Gold1_Button", "wait 1.1");
		Assert.Equal(3000, GameStatus.GetTotalGold());
		Assert.True(GameStatus.GetFirstRechargeStatus());
		Assert.Equal("3000", Play.Text("title_scene/Gold/Label"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void LaterPacksAddGiftByPercentageAndDiamondPacksAddJewels()
	{
		// The state is reset and first recharge marked done before Home loads, so gifts follow the
		// percentage table instead of doubling.
		Play.Fresh();
		GameStatus.DataInit();
		GameStatus.FirstRechargeComplete();
		Host.LoadLevel("Home");
		Host.Run(4f);
		Play.Do("click Recharge_Button", "wait 1");
		// Gold pack 2 is 3000 coins with gift (int)(3000 * rechargeCoinsPercentage[1]); diamond
		// pack 3 is 60 jewels using index 2, starting from 0 jewels.
		Assert.Equal(((int)(3000 * Config.rechargeCoinsPercentage[1])).ToString(), Play.Text("recharge_scene/Gold2_Button/RedSprite/GiftNum_Label"));

		UnityPlayerActivity.current.storePays = true;
		Play.Do("click Gold2_Button", "wait 1.1");
		Assert.Equal(1000 + (int)(3000 + 3000 * Config.rechargeCoinsPercentage[1]), GameStatus.GetTotalGold());
		Play.Do("click Diamond3_Button", "wait 1.1");
		Assert.Equal((int)(60 + 60 * Config.rechargeCoinsPercentage[2]), GameStatus.GetTotalJewel());
		Assert.Equal(GameStatus.GetTotalJewel().ToString(), Play.Text("title_scene/Diamond/Label"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void RechargeWithoutNetworkShowsNoticeNotShop()
	{
		Play.Start("Home", 4f);
		// Without network, Recharge shows the disconnect notice and never opens the shop.
		Application.internetReachability = NetworkReachability.NotReachable;
		Play.Do("click Recharge_Button", "wait 1");
		Assert.True(Play.Shown("dialog"));
		Assert.Equal(StringConfig.Dialog_Recharge_NetWork_Disconnect, Play.Text("dialog/Label"));
		Assert.False(Play.Shown("recharge_scene"));
		Assert.Empty(Host.errors);
	}
}

public class RankingTests
{
	/// <summary>
	/// Returns the text of one child label in a ranking row such as "No1" or "NoMe".
	/// </summary>
	static string Row(string row, string child) { return Play.Text("rankList/" + row + "/" + child); }

	[Fact]
	public void RankingShowsTop5MarksPlayerSwitchesModeAndRenames()
	{
		Play.Start("Home", 4f);
		// Each board entry seeds a name with a score for each of the two ranking modes, plus a
		// further value.
		Play.Do("board A 900 10 8", "board B 800 20 7", "board C 700 30 6", "board D 600 40 5", "board E 500 50 4", "board F 400 60 2",
			"board Player 100 999 3", "click Ranking_Button", "wait 1");
		Assert.True(Play.Shown("rankList"));
		string[] names = { "A", "B", "C", "D", "E" };
		for (int i = 0; i < 5; i++) {
			Assert.Equal(names[i], Row("No" + (i + 1), "Name"));
			Assert.Equal((i + 1).ToString(), Row("No" + (i + 1), "Number"));
			Assert.Equal((900 - 100 * i).ToString(), Row("No" + (i + 1), "Score"));
		}
		Assert.Equal("moto_small1", Play.Find("rankList/No1/Moto").GetComponent<UISprite>().spriteName);
		// The player is 7th of 7 by the first score, so the extra NoMe row shows them outside the
		// top five. Its bike icon has no label component.
		Assert.True(Play.Shown("rankList/NoMe"));
		Assert.Equal("Player", Row("NoMe", "Name"));
		Assert.Equal("7", Row("NoMe", "Number"));
		Assert.Equal("moto_small7", Play.Find("rankList/NoMe/Moto").GetComponent<UISprite>().spriteName);
		Assert.DoesNotContain(Play.Find("rankList/NoMe/Moto").GetComponents(), c => c is UILabel);

		// The right tab ranks by the second score: the player's 999 comes first, and their row is
		// tinted (255, 0, 227) while other rows stay white.
		Play.Do("click Ranking_Right", "wait 0.1");
		Assert.Equal("Player", Row("No1", "Name"));
		Assert.Equal("999", Row("No1", "Score"));
		Assert.Equal("F", Row("No2", "Name"));
		Assert.Equal(new Color32(255, 0, 227, 255), Play.Find("rankList/No1").GetComponent<UISprite>().color);
		Assert.Equal(Color.white, Play.Find("rankList/No2").GetComponent<UISprite>().color);
		// NoMe is hidden when the player is already in the visible top five.
		Assert.False(Play.Shown("rankList/NoMe"));

		// The submitted name keeps its comma and colon, appears in NoMe after returning to the
		// left tab, and leaves payDialogShow false.
		Play.Do("click Update_Button", "wait 0.6", "type Name_Input Ace,1:2", "click Submit_Button", "wait 1", "click Ranking_Left", "wait 0.1");
		Assert.Equal("A", Row("No1", "Name"));
		Assert.Equal("Ace,1:2", Row("NoMe", "Name"));
		Assert.False(Config.payDialogShow);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void RankingWithoutNetworkPrintsTipAndKeepsLoading()
	{
		Play.Start("Home", 4f);
		Application.internetReachability = NetworkReachability.NotReachable;
		// The tip goes to Console.Out, which is captured and restored in finally so later tests
		// keep normal output even if Play.Do throws.
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		try { Play.Do("board A 900 10 8", "click Ranking_Button", "wait 1"); } finally { Console.SetOut(console); }
		Assert.Contains("tip: " + StringConfig.Ranking_Network, output.ToString());
		// Without network the loading panel stays, the list is never shown and rows remain empty.
		Assert.True(Play.Shown("loading"));
		Assert.False(Play.Shown("rankList"));
		Assert.Equal("", Row("No1", "Name"));
		Assert.Empty(Host.errors);
	}
}
