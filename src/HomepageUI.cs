/*
 * Runs the game's home menu: it localizes the labels, shows the rating prompt and the new-player
 * pack when their stored flags call for it, and switches between the side panels and popups.
 * Button presses arrive in UIActive as the pressed GameObject, and its name picks the action. Most
 * panel changes go through UIStatusChange, which tweens panels in or out and uses the waitAnim and
 * waitEnterAnim coroutines to deactivate or delay them by one tween duration. Update refreshes the
 * counters, the black-list unlocks and the daily-mission label once on each entry into
 * HomePageMode, gated by the enter flag. Other components read shared state that it writes to
 * Config: currentMode, gameMode, sceneName and the *_enter flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HomepageUI : MonoBehaviour
{
	/// <summary>
	/// Root of the home window. homepageOutAnim deactivates it after its tween, and Start hides its
	/// Texture child on play-back entry.
	/// </summary>
	public GameObject windowsCenter;

	public GameObject chooseCar_scene;

	public GameObject blacklist_scene;

	public GameObject settings_scene;

	public GameObject achievement_scene;

	public GameObject achievementPanel;

	public GameObject recharge_scene;

	public GameObject message_scene;

	public GameObject table_scene;

	public GameObject configure_scene;

	public GameObject date_scene;

	/// <summary>
	/// Holds children M_00 to M_07, one per motorbike. Start_Button shows only the one that matches
	/// GameStatus.GetCurrentMoto().
	/// </summary>
	public GameObject zhuantai;

	public GameObject ranking_scene;

	/// <summary>
	/// Deactivated each time the one-shot home refresh in Update runs.
	/// </summary>
	public GameObject texture;

	public GameObject homePage_Bg;

	public GameObject bounty;

	public GameObject gold;

	public GameObject diamond;

	public GameObject night_Bg;

	public GameObject start;

	public GameObject quickStart;

	public GameObject setting;

	public GameObject blackList;

	public GameObject ranking;

	public GameObject recharge;

	public GameObject achievement;

	public GameObject message;

	public GameObject date;

	/// <summary>
	/// Shared toast for network and gold messages; waitDialog hides it again after 2 seconds.
	/// </summary>
	public GameObject dialog;

	/// <summary>
	/// Shown on Awake while the stored isFrist flag is true. Any UIStatusChange call or
	/// NewPack_Button scales it to zero and deactivates it.
	/// </summary>
	public GameObject newPack;

	/// <summary>
	/// Rating prompt shown from Awake. Review_Button and Review_Go_Button close it.
	/// </summary>
	public GameObject rateView;

	/// <summary>
	/// Active only while the ranking panel is open.
	/// </summary>
	public GameObject updateName;

	/// <summary>
	/// Duration in seconds shared by most tweens and by the waitAnim and waitEnterAnim delays.
	/// Because the delays use the same value, a panel is deactivated or entered just as the
	/// previous tween ends; changing it keeps the two in step.
	/// </summary>
	private float time = 0.5f;

	/// <summary>
	/// True while the one-shot refresh in Update is pending. Start_Button sets it back to true, so
	/// the refresh runs again the next time currentMode is HomePageMode.
	/// </summary>
	private bool enter = true;

	private float timeMission;

	/// <summary>
	/// Lets the bounty, gold and diamond counters slide in only once per lifetime of this
	/// component, not on every return to the home page.
	/// </summary>
	private bool firstAnim = true;

	/// <summary>
	/// Time.time of the last message-button wobble step, used by Update to pace wobbles 0.2 seconds
	/// apart.
	/// </summary>
	private float timeMessageAnim;

	/// <summary>
	/// True after a button has opened a side panel or popup, false after a back button.
	/// UIStatusChange reads it before the caller updates it, so an opening that follows another
	/// panel waits one tween duration for the old panel to leave.
	/// </summary>
	private bool before;

	/// <summary>
	/// Boss data for the five black-list rows, indexed 0 to 4 like the black-list status keys. It
	/// is filled by Update's refresh and read by blackListView.
	/// </summary>
	private BossModel[] bossModel = new BossModel[5];

	private void Awake()
	{
		// -1 is Unity's SleepTimeout.NeverSleep, so the screen does not dim while the game runs.
		Screen.sleepTimeout = -1;
		// Selects the language first, because every StringConfig text read below and in later
		// methods depends on it.
		StringConfig.language(Config.language);
		// The launch counter only advances while the player has not rated and the prompt is
		// enabled in Config.
		if (!GameData.GetBool("rateStatus", false) && Config.rate_display)
		{
			// runTime counts launches. A stored 0 never shows the prompt, so the first launch just
			// moves it to 1. Example: stored 5 passes isRateDisplay, the prompt opens, and 6 is
			// stored.
			int runTime = GameData.GetInt("runTime", 0);
			if (runTime != 0 && this.isRateDisplay(runTime) && !GameData.GetBool("rateStatus", false))
			{
				this.rateView.SetActive(true);
				this.rateView.transform.FindChild("Review_Title").GetComponent<UILabel>().text = StringConfig.RateView_Title;
				this.rateView.transform.FindChild("Review_Label").GetComponent<UILabel>().text = StringConfig.RateView_desc;
				this.rateView.transform.FindChild("Review_Go_Button").FindChild("Label").GetComponent<UILabel>().text = StringConfig.Rate_button;
				// Grows the prompt to full scale over the shared tween time.
				TweenScale.Begin(this.rateView, this.time, new Vector3(1f, 1f, 1f));
				GameData.SetInt("runTime", ++runTime);
			}
			else
			{
				GameData.SetInt("runTime", ++runTime);
			}
		}
		// The key defaults to true, so a player with no stored value sees the new-player pack.
		bool isFirst = GameData.GetBool("isFrist", true);
		if (isFirst)
		{
			this.newPack.SetActive(true);
			this.newPack.transform.FindChild("Top_Label").GetComponent<UILabel>().text = StringConfig.NewPack_Top_Label;
			this.newPack.transform.FindChild("Gift_Label").GetComponent<UILabel>().text = StringConfig.NewPack_Gift_Label;
			TweenScale.Begin(this.newPack, this.time, new Vector3(1f, 1f, 1f));
		}
		// Runs before Update or any button handler reads totals and statuses from GameStatus.
		GameStatus.DataInit();
		TopCenter.GetInstance();
		this.start.transform.FindChild("Start_Button").FindChild("Label").GetComponent<UILabel>().text = StringConfig.HomePage_Start;
		this.quickStart.transform.FindChild("QuickStart_Button").FindChild("Label").GetComponent<UILabel>().text = StringConfig.HomePage_QuickStart;
		this.setting.transform.FindChild("Setting_Button").FindChild("Label").GetComponent<UILabel>().text = StringConfig.HomePage_Setting;
		// Writes the year, a line break, then month/day without zero padding. Update rebuilds this
		// same string to spot a day change, so both places must keep the same format.
		this.date.transform.FindChild("Date_Button").FindChild("LabelDate").GetComponent<UILabel>().text = DateTime.Now.Year + "\n" + DateTime.Now.Month + "/" + DateTime.Now.Day;
		this.blackList.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.HomePage_BlackList;
		this.ranking.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.HomePage_Racking;
		this.recharge.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.HomePage_Recharge;
		this.achievement.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.HomePage_Achievement;
	}

	private void Start()
	{
		// Calls a Java method on the current Android activity through Unity's JNI bridge.
		// QuickStart_Button calls its counterpart before loading a level.
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
		androidJavaObject.Call("hideAdmob");
		// Every sub-panel starts hidden; UIStatusChange and UIActive open them on demand.
		this.chooseCar_scene.SetActive(false);
		this.blacklist_scene.SetActive(false);
		this.recharge_scene.SetActive(false);
		this.settings_scene.SetActive(false);
		this.message_scene.SetActive(false);
		this.table_scene.SetActive(false);
		this.configure_scene.SetActive(false);
		this.achievement_scene.SetActive(false);
		this.achievementPanel.SetActive(false);
		this.date_scene.SetActive(false);
		// Hides all eight bike models on the turntable. Start_Button later turns one back on.
		this.zhuantai.transform.FindChild("M_00").gameObject.SetActive(false);
		this.zhuantai.transform.FindChild("M_01").gameObject.SetActive(false);
		this.zhuantai.transform.FindChild("M_02").gameObject.SetActive(false);
		this.zhuantai.transform.FindChild("M_03").gameObject.SetActive(false);
		this.zhuantai.transform.FindChild("M_04").gameObject.SetActive(false);
		this.zhuantai.transform.FindChild("M_05").gameObject.SetActive(false);
		this.zhuantai.transform.FindChild("M_06").gameObject.SetActive(false);
		this.zhuantai.transform.FindChild("M_07").gameObject.SetActive(false);
		GameStatus.ChangeMessageToUnRead();
		this.timeMission = Time.time;
		this.timeMessageAnim = Time.time;
		// When Config.playBack is set, the menu skips the home page and goes straight to
		// configuration, like Start_Button but without choosing a bike model to show.
		if (Config.playBack)
		{
			// All false closes every panel and popup and also dismisses the new-player pack.
			this.UIStatusChange(false, false, false, false, false, false, false);
			this.homepageOutAnim();
			this.configure_scene.SetActive(true);
			Config.currentMode = SceneMode.ConfigureMode;
			if (this.settings_scene.activeSelf)
			{
				this.settings_scene.SetActive(false);
			}
			if (this.windowsCenter.transform.FindChild("Texture").gameObject.activeSelf)
			{
				this.windowsCenter.transform.FindChild("Texture").gameObject.SetActive(false);
			}
		}
		else
		{
			this.configure_scene.SetActive(false);
		}
	}

	private IEnumerator waitMessageAnim()
	{
		// Second half of one wobble: Update swings the button to -5 degrees, and after 0.1 seconds
		// this swings it to +15.
		yield return new WaitForSeconds(0.1f);
		TweenRotation.Begin(this.message.transform.FindChild("Message_Button").gameObject, 0.1f, Quaternion.Euler(0f, 0f, 15f));
	}

	private void Update()
	{
		// Every 0.2 seconds either repeats the wobble while messages are unread or returns the
		// button to 0 degrees.
		if (Time.time - this.timeMessageAnim > 0.2)
		{
			if (GameStatus.GetUnReadMessage() > 0)
			{
				TweenRotation.Begin(this.message.transform.FindChild("Message_Button").gameObject, 0.1f, Quaternion.Euler(0f, 0f, -5f));
				base.StartCoroutine(this.waitMessageAnim());
			}
			else
			{
				TweenRotation.Begin(this.message.transform.FindChild("Message_Button").gameObject, 0.1f, Quaternion.Euler(0f, 0f, 0f));
			}
			this.timeMessageAnim = Time.time;
		}
		// Everything below only runs while the home page is the active mode.
		if (Config.currentMode == SceneMode.HomePageMode)
		{
			// Rewrites the date only when the text differs, so a running session picks up a new
			// day without reassigning the label every frame.
			if (!this.date.transform.FindChild("Date_Button").FindChild("LabelDate").GetComponent<UILabel>().text.Equals(DateTime.Now.Year + "\n" + DateTime.Now.Month + "/" + DateTime.Now.Day))
			{
				this.date.transform.FindChild("Date_Button").FindChild("LabelDate").GetComponent<UILabel>().text = DateTime.Now.Year + "\n" + DateTime.Now.Month + "/" + DateTime.Now.Day;
			}
			if (this.enter)
			{
				this.texture.SetActive(false);
				this.bounty.transform.FindChild("Label").GetComponent<UILabel>().text = GameStatus.GetTotalReward().ToString();
				this.gold.transform.FindChild("Label").GetComponent<UILabel>().text = GameStatus.GetTotalGold().ToString();
				this.diamond.transform.FindChild("Label").GetComponent<UILabel>().text = GameStatus.GetTotalJewel().ToString();
				if (GameStatus.GetSoundStatus())
				{
					this.setting.transform.FindChild("Setting_Button").FindChild("Label").GetComponent<UILabel>().text = StringConfig.HomePage_SoundUp;
				}
				else
				{
					this.setting.transform.FindChild("Setting_Button").FindChild("Label").GetComponent<UILabel>().text = StringConfig.HomePage_SoundDown;
				}
				if (this.firstAnim)
				{
					// beforePosition first snaps each counter 92 units up, then it tweens down.
					// For example, bounty moves from (70, 92, 0) to (70, 0, 0).
					TweenPosition.Begin(this.beforePosition(this.bounty, 70f, 92f, 0f), this.time, new Vector3(70f, 0f, 0f));
					TweenPosition.Begin(this.beforePosition(this.gold, -20f, 92f, 0f), this.time, new Vector3(-20f, 0f, 0f));
					TweenPosition.Begin(this.beforePosition(this.diamond, -110f, 92f, 0f), this.time, new Vector3(-110f, 0f, 0f));
					this.firstAnim = false;
				}
				this.homepageEnterAnim();
				// Boss records are fetched by the string keys "0" to "4", matching the status
				// indexes used below and in blackListView.
				this.bossModel[0] = DataManger.GetInstance().GetBossData("0");
				this.bossModel[1] = DataManger.GetInstance().GetBossData("1");
				this.bossModel[2] = DataManger.GetInstance().GetBossData("2");
				this.bossModel[3] = DataManger.GetInstance().GetBossData("3");
				this.bossModel[4] = DataManger.GetInstance().GetBossData("4");
				for (int i = 0; i < 5; i++)
				{
					// Unlocks a hidden boss once the total reward reaches its requirement.
					// Example: boss_reward 500 and a total reward of 600 turn status 0 into 1.
					// Statuses 1 and 2 are left alone.
					if (GameStatus.GetBlackListStatus(i) == 0 && this.bossModel[i].boss_reward <= GameStatus.GetTotalReward())
					{
						GameStatus.ChangeBlackListStatus(i, 1);
					}
				}
				this.message.transform.FindChild("Message_Num_Bg").FindChild("Label").GetComponent<UILabel>().text = GameStatus.GetUnReadMessage().ToString();
				// The label counts as complete when any one of the eight targets is non-zero and
				// its progress value equals the string "100". A zero target is skipped, so it can
				// never mark the day complete.
				MissionModel toDayMission = GameStatus.GetToDayMission(DataManger.GetInstance());
				bool missionComplete = false;
				if (toDayMission.conis != 0 && GameStatus.GetTodayMissionProgress(DailyMissionKey.DailyMissionCoins, toDayMission.conis).Equals("100"))
				{
					missionComplete = true;
				}
				if (toDayMission.destory != 0 && GameStatus.GetTodayMissionProgress(DailyMissionKey.DailyMissionDestroy, toDayMission.destory).Equals("100"))
				{
					missionComplete = true;
				}
				if (toDayMission.aim != 0 && GameStatus.GetTodayMissionProgress(DailyMissionKey.DailyMissionAim, toDayMission.aim).Equals("100"))
				{
					missionComplete = true;
				}
				if (toDayMission.magnetic != 0 && GameStatus.GetTodayMissionProgress(DailyMissionKey.DailyMissionMagneti, toDayMission.magnetic).Equals("100"))
				{
					missionComplete = true;
				}
				if (toDayMission.phantom != 0 && GameStatus.GetTodayMissionProgress(DailyMissionKey.DailyMissionPhantom, toDayMission.phantom).Equals("100"))
				{
					missionComplete = true;
				}
				if (toDayMission.n2o != 0 && GameStatus.GetTodayMissionProgress(DailyMissionKey.DailyMissionN2o, toDayMission.n2o).Equals("100"))
				{
					missionComplete = true;
				}
				if (toDayMission.saveMe != 0 && GameStatus.GetTodayMissionProgress(DailyMissionKey.DailyMissionSaveMe, toDayMission.saveMe).Equals("100"))
				{
					missionComplete = true;
				}
				if (toDayMission.mile != 0 && GameStatus.GetTodayMissionProgress(DailyMissionKey.DailyMissionMile, toDayMission.mile).Equals("100"))
				{
					missionComplete = true;
				}
				if (Config.language.Equals("cn"))
				{
					if (missionComplete)
					{
						this.date.transform.FindChild("Date_Button").FindChild("Label").GetComponent<UILabel>().text = StringConfig.Date_Complete_Label;
					}
					else
					{
						this.date.transform.FindChild("Date_Button").FindChild("Label").GetComponent<UILabel>().text = StringConfig.Date_NoComplete_Label;
					}
				}
				else if (missionComplete)
				{
					this.date.transform.FindChild("Date_Button").FindChild("Label").GetComponent<UILabel>().text = StringConfig.Date_Complete_Label;
				}
				else
				{
					this.date.transform.FindChild("Date_Button").FindChild("Label").GetComponent<UILabel>().text = StringConfig.Date_NoComplete_Label;
				}
				// Clears the flag so the refresh above runs once per home entry and not on every
				// frame.
				this.enter = false;
			}
		}
	}

	private void UIActive(GameObject menuButton)
	{
		// While Config.payDialogShow is set, or outside HomePageMode, every button on this page is
		// ignored.
		if (!Config.payDialogShow)
		{
			if (Config.currentMode == SceneMode.HomePageMode)
			{
				string name = menuButton.name;
				if (name != null)
				{
					// The action is picked by the pressed object's name, so renaming a button in
					// the scene disables its case.
					switch (name)
					{
					case "Start_Button":
						// Closes any open panel and then slides the whole home page out before
						// switching to configuration mode.
						this.UIStatusChange(false, false, false, false, false, false, false);
						this.homepageOutAnim();
						// Makes the one-shot refresh in Update run again when the player comes
						// back to the home page.
						this.enter = true;
						this.configure_scene.SetActive(true);
						Config.currentMode = SceneMode.ConfigureMode;
						if (this.settings_scene.activeSelf)
						{
							this.settings_scene.SetActive(false);
						}
						this.zhuantai.transform.FindChild("M_00").gameObject.SetActive(false);
						this.zhuantai.transform.FindChild("M_01").gameObject.SetActive(false);
						this.zhuantai.transform.FindChild("M_02").gameObject.SetActive(false);
						this.zhuantai.transform.FindChild("M_03").gameObject.SetActive(false);
						this.zhuantai.transform.FindChild("M_04").gameObject.SetActive(false);
						this.zhuantai.transform.FindChild("M_05").gameObject.SetActive(false);
						this.zhuantai.transform.FindChild("M_06").gameObject.SetActive(false);
						this.zhuantai.transform.FindChild("M_07").gameObject.SetActive(false);
						// Bike numbers 1 to 8 map to models M_00 to M_07. Any other value leaves
						// all of them hidden.
						switch (GameStatus.GetCurrentMoto())
						{
						case 1:
							this.zhuantai.transform.FindChild("M_00").gameObject.SetActive(true);
							break;
						case 2:
							this.zhuantai.transform.FindChild("M_01").gameObject.SetActive(true);
							break;
						case 3:
							this.zhuantai.transform.FindChild("M_02").gameObject.SetActive(true);
							break;
						case 4:
							this.zhuantai.transform.FindChild("M_03").gameObject.SetActive(true);
							break;
						case 5:
							this.zhuantai.transform.FindChild("M_04").gameObject.SetActive(true);
							break;
						case 6:
							this.zhuantai.transform.FindChild("M_05").gameObject.SetActive(true);
							break;
						case 7:
							this.zhuantai.transform.FindChild("M_06").gameObject.SetActive(true);
							break;
						case 8:
							this.zhuantai.transform.FindChild("M_07").gameObject.SetActive(true);
							break;
						}
						break;
					case "QuickStart_Button":
					{
						// Calls the Java counterpart of the call in Start on the current activity
						// before leaving the menu.
						AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
						AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
						androidJavaObject.Call("showAdmob");
						// The static Config and RoadManager fields set after this call are
						// statics, so the loaded scene can still read them.
						Application.LoadLevel("Loading");
						Config.gameMode = GameMode.NormalMode.ToString();
						// Scene index 0, 1 or 2 selects Scene1 to Scene3 and the matching road
						// index. Any other value keeps the previous Config.sceneName and
						// roadIndex.
						switch (GameStatus.GetCurrentScene())
						{
						case 0:
							Config.sceneName = "Scene1";
							RoadManager.roadIndex = 0;
							break;
						case 1:
							Config.sceneName = "Scene2";
							RoadManager.roadIndex = 1;
							break;
						case 2:
							Config.sceneName = "Scene3";
							RoadManager.roadIndex = 2;
							break;
						}
						Config.currentMode = SceneMode.GamePlayMode;
						break;
					}
					case "Setting_Button":
						// Toggles sound, and the label is set to the state it switches to,
						// matching what Update shows on entry.
						if (GameStatus.GetSoundStatus())
						{
							this.setting.transform.FindChild("Setting_Button").FindChild("Label").GetComponent<UILabel>().text = StringConfig.HomePage_SoundDown;
							GameStatus.SetSoundStatus(false);
						}
						else
						{
							this.setting.transform.FindChild("Setting_Button").FindChild("Label").GetComponent<UILabel>().text = StringConfig.HomePage_SoundUp;
							GameStatus.SetSoundStatus(true);
						}
						break;
					case "Exit_Button":
						Application.Quit();
						break;
					case "Message_Button":
						// Parameters are, in order: Blacklist, Ranking, Recharge, Achievement,
						// settings, Message, Date. Only Message is true here.
						this.UIStatusChange(false, false, false, false, false, true, false);
						this.before = true;
						break;
					case "Message_Back_Button":
						// All false closes whatever is open, and the home buttons slide back in
						// through allNotShow.
						this.UIStatusChange(false, false, false, false, false, false, false);
						this.before = false;
						break;
					case "Date_Button":
						this.UIStatusChange(false, false, false, false, false, false, true);
						this.before = true;
						break;
					case "Date_Back_Button":
						this.UIStatusChange(false, false, false, false, false, false, false);
						this.before = false;
						break;
					case "Blacklist_Button":
						this.UIStatusChange(true, false, false, false, false, false, false);
						this.before = true;
						break;
					case "BlackListBack_Button":
						this.UIStatusChange(false, false, false, false, false, false, false);
						this.before = false;
						break;
					case "Ranking_Button":
						this.UIStatusChange(false, true, false, false, false, false, false);
						this.before = true;
						break;
					case "Ranking_Back_Button":
						this.UIStatusChange(false, false, false, false, false, false, false);
						this.before = false;
						break;
					case "Recharge_Button":
						// The recharge panel only opens with a network connection. Otherwise the
						// toast shows for 2 seconds and no panel changes.
						if (GameStatus.NetWorkStatus())
						{
							this.UIStatusChange(false, false, true, false, false, false, false);
							this.before = true;
						}
						else
						{
							this.dialog.SetActive(true);
							this.dialog.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.Dialog_Recharge_NetWork_Disconnect;
							base.StartCoroutine(this.waitDialog());
						}
						break;
					case "Rechargeback_Button":
						this.UIStatusChange(false, false, false, false, false, false, false);
						this.before = false;
						break;
					case "Achievement_Button":
						this.UIStatusChange(false, false, false, true, false, false, false);
						this.before = true;
						break;
					case "Achievement_Back_Button":
						this.UIStatusChange(false, false, false, false, false, false, false);
						this.before = false;
						break;
					// The gold and diamond plus buttons open the recharge panel directly, without
					// the network check done for Recharge_Button.
					case "Gold_Add_Button":
						this.UIStatusChange(false, false, true, false, false, false, false);
						this.before = true;
						break;
					case "Diamond_Add_Button":
						this.UIStatusChange(false, false, true, false, false, false, false);
						this.before = true;
						break;
					case "Challenge1_Button":
						// Stores the chosen boss in Config before the checks, even when no
						// challenge starts. Status 1 costs boss_gold and status 2 costs
						// boss_reGold. Status 0 does nothing, and blackListView hides the button
						// in that case.
						Config.bossModel = DataManger.GetInstance().GetBossData("0");
						if (GameStatus.GetBlackListStatus(0) == 1)
						{
							// Example: total gold 300 against boss_gold 500 shows the gold toast
							// and opens the recharge panel instead of starting the challenge.
							if (GameStatus.GetTotalGold() >= Config.bossModel.boss_gold)
							{
								GameStatus.ChangeCurrentGold(Config.bossModel.boss_gold, false);
								// The flag counts down as the button number goes up: Challenge1
								// sets 5 and Challenge5 sets 1.
								BossManager.motorFlag = 5;
								this.Challenge();
							}
							else
							{
								this.dialog.SetActive(true);
								this.dialog.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.Dialog_Balance_Gold;
								base.StartCoroutine(this.waitDialog());
								this.UIStatusChange(false, false, true, false, false, false, false);
								this.before = true;
							}
						}
						else if (GameStatus.GetBlackListStatus(0) == 2)
						{
							if (GameStatus.GetTotalGold() >= Config.bossModel.boss_reGold)
							{
								GameStatus.ChangeCurrentGold(Config.bossModel.boss_reGold, false);
								BossManager.motorFlag = 5;
								this.Challenge();
							}
							else
							{
								this.dialog.SetActive(true);
								this.dialog.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.Dialog_Balance_Gold;
								base.StartCoroutine(this.waitDialog());
								this.UIStatusChange(false, false, true, false, false, false, false);
								this.before = true;
							}
						}
						break;
					case "Challenge2_Button":
						Config.bossModel = DataManger.GetInstance().GetBossData("1");
						if (GameStatus.GetBlackListStatus(1) == 1)
						{
							if (GameStatus.GetTotalGold() >= Config.bossModel.boss_gold)
							{
								GameStatus.ChangeCurrentGold(Config.bossModel.boss_gold, false);
								BossManager.motorFlag = 4;
								this.Challenge();
							}
							else
							{
								this.dialog.SetActive(true);
								this.dialog.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.Dialog_Balance_Gold;
								base.StartCoroutine(this.waitDialog());
								this.UIStatusChange(false, false, true, false, false, false, false);
								this.before = true;
							}
						}
						else if (GameStatus.GetBlackListStatus(1) == 2)
						{
							if (GameStatus.GetTotalGold() >= Config.bossModel.boss_reGold)
							{
								GameStatus.ChangeCurrentGold(Config.bossModel.boss_reGold, false);
								BossManager.motorFlag = 4;
								this.Challenge();
							}
							else
							{
								this.dialog.SetActive(true);
								this.dialog.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.Dialog_Balance_Gold;
								base.StartCoroutine(this.waitDialog());
								this.UIStatusChange(false, false, true, false, false, false, false);
								this.before = true;
							}
						}
						break;
					case "Challenge3_Button":
						Config.bossModel = DataManger.GetInstance().GetBossData("2");
						if (GameStatus.GetBlackListStatus(2) == 1)
						{
							if (GameStatus.GetTotalGold() >= Config.bossModel.boss_gold)
							{
								GameStatus.ChangeCurrentGold(Config.bossModel.boss_gold, false);
								BossManager.motorFlag = 3;
								this.Challenge();
							}
							else
							{
								this.dialog.SetActive(true);
								this.dialog.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.Dialog_Balance_Gold;
								base.StartCoroutine(this.waitDialog());
								this.UIStatusChange(false, false, true, false, false, false, false);
								this.before = true;
							}
						}
						else if (GameStatus.GetBlackListStatus(2) == 2)
						{
							if (GameStatus.GetTotalGold() >= Config.bossModel.boss_reGold)
							{
								GameStatus.ChangeCurrentGold(Config.bossModel.boss_reGold, false);
								BossManager.motorFlag = 3;
								this.Challenge();
							}
							else
							{
								this.dialog.SetActive(true);
								this.dialog.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.Dialog_Balance_Gold;
								base.StartCoroutine(this.waitDialog());
								this.UIStatusChange(false, false, true, false, false, false, false);
								this.before = true;
							}
						}
						break;
					case "Challenge4_Button":
						Config.bossModel = DataManger.GetInstance().GetBossData("3");
						if (GameStatus.GetBlackListStatus(3) == 1)
						{
							if (GameStatus.GetTotalGold() >= Config.bossModel.boss_gold)
							{
								GameStatus.ChangeCurrentGold(Config.bossModel.boss_gold, false);
								BossManager.motorFlag = 2;
								this.Challenge();
							}
							else
							{
								this.dialog.SetActive(true);
								this.dialog.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.Dialog_Balance_Gold;
								base.StartCoroutine(this.waitDialog());
								this.UIStatusChange(false, false, true, false, false, false, false);
								this.before = true;
							}
						}
						else if (GameStatus.GetBlackListStatus(3) == 2)
						{
							if (GameStatus.GetTotalGold() >= Config.bossModel.boss_reGold)
							{
								GameStatus.ChangeCurrentGold(Config.bossModel.boss_reGold, false);
								BossManager.motorFlag = 2;
								this.Challenge();
							}
							else
							{
								this.dialog.SetActive(true);
								this.dialog.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.Dialog_Balance_Gold;
								base.StartCoroutine(this.waitDialog());
								this.UIStatusChange(false, false, true, false, false, false, false);
								this.before = true;
							}
						}
						break;
					case "Challenge5_Button":
						Config.bossModel = DataManger.GetInstance().GetBossData("4");
						if (GameStatus.GetBlackListStatus(4) == 1)
						{
							if (GameStatus.GetTotalGold() >= Config.bossModel.boss_gold)
							{
								GameStatus.ChangeCurrentGold(Config.bossModel.boss_gold, false);
								BossManager.motorFlag = 1;
								this.Challenge();
							}
							else
							{
								this.dialog.SetActive(true);
								this.dialog.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.Dialog_Balance_Gold;
								base.StartCoroutine(this.waitDialog());
								this.UIStatusChange(false, false, true, false, false, false, false);
								this.before = true;
							}
						}
						else if (GameStatus.GetBlackListStatus(4) == 2)
						{
							if (GameStatus.GetTotalGold() >= Config.bossModel.boss_reGold)
							{
								GameStatus.ChangeCurrentGold(Config.bossModel.boss_reGold, false);
								BossManager.motorFlag = 1;
								this.Challenge();
							}
							else
							{
								this.dialog.SetActive(true);
								this.dialog.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.Dialog_Balance_Gold;
								base.StartCoroutine(this.waitDialog());
								this.UIStatusChange(false, false, true, false, false, false, false);
								this.before = true;
							}
						}
						break;
					case "NewPack_Button":
						if (this.newPack.activeSelf)
						{
							TweenScale.Begin(this.newPack, this.time, new Vector3(0f, 0f, 0f));
							base.StartCoroutine(this.waitAnim(this.newPack));
						}
						break;
					case "Review_Button":
						if (this.rateView.activeSelf)
						{
							TweenScale.Begin(this.rateView, this.time, new Vector3(0f, 0f, 0f));
							base.StartCoroutine(this.waitAnim(this.rateView));
						}
						break;
					case "Review_Go_Button":
						// Flushes the rated flag at once so that Awake's prompt check sees it on
						// the next launch, even if the app stops after opening the store page.
						GameData.SetBool("rateStatus", true);
						GameData.Flush();
						Application.OpenURL("http://market.android.com/details?id=com.evletra.crazymoto.googleplay");
						if (this.rateView.activeSelf)
						{
							TweenScale.Begin(this.rateView, this.time, new Vector3(0f, 0f, 0f));
							base.StartCoroutine(this.waitAnim(this.rateView));
						}
						break;
					}
				}
			}
		}
	}

	private void Challenge()
	{
		// Picks a random scene from the unlocked ones. Scene1 is always in the list, and Scene2
		// and Scene3 are added when their status is true. The integer Random.Range excludes its
		// upper bound, so with Scene1 and Scene3 unlocked the index is 0 or 1.
		Config.gameMode = GameMode.ChallengeMode.ToString();
		bool scene2Unlocked = GameStatus.GetCurrentSceneStatus(1);
		bool scene3Unlocked = GameStatus.GetCurrentSceneStatus(2);
		List<string> list = new List<string>();
		list.Add("Scene1");
		if (scene2Unlocked)
		{
			list.Add("Scene2");
		}
		if (scene3Unlocked)
		{
			list.Add("Scene3");
		}
		int index = UnityEngine.Random.Range(0, list.Count);
		Application.LoadLevel("Loading");
		Config.sceneName = list[index];
		// Keeps RoadManager.roadIndex in step with the chosen scene name: Scene1 to 0, Scene2 to
		// 1, Scene3 to 2.
		switch (Config.sceneName)
		{
		case "Scene1":
			RoadManager.roadIndex = 0;
			break;
		case "Scene2":
			RoadManager.roadIndex = 1;
			break;
		case "Scene3":
			RoadManager.roadIndex = 2;
			break;
		}
		Config.currentMode = SceneMode.GamePlayMode;
	}

	/// <summary>
	/// True when none of the four side panels is requested. Closing one side panel only brings the
	/// left-hand home buttons back when no other panel is about to replace it.
	/// </summary>
	private bool allNotShow(bool Blacklist, bool Ranking, bool Recharge, bool Achievement)
	{
		return !Blacklist && !Ranking && !Recharge && !Achievement;
	}

	private bool allPopupNotShow(bool Message, bool Date)
	{
		return !Message && !Date;
	}

	/// <summary>
	/// Each flag states whether that panel should end up shown. Each section opens a requested
	/// panel that is not yet active and closes an unrequested one that is active, then schedules
	/// waitAnim to deactivate it after the tween. Sections run in parameter order, so a panel being
	/// replaced starts leaving in the same call that the new one is scheduled.
	/// </summary>
	private void UIStatusChange(bool Blacklist, bool Ranking, bool Recharge, bool Achievement, bool settings, bool Message, bool Date)
	{
		// Any panel change also dismisses the new-player pack.
		if (this.newPack.activeSelf)
		{
			TweenScale.Begin(this.newPack, this.time, new Vector3(0f, 0f, 0f));
			base.StartCoroutine(this.waitAnim(this.newPack));
		}
		if (Blacklist)
		{
			if (!this.blacklist_scene.activeSelf)
			{
				// With before false, nothing is on screen, so the panel enters at once. Otherwise
				// waitEnterAnim delays the entry by one tween duration while the old panel leaves.
				if (!this.before)
				{
					this.blacklist_scene.SetActive(true);
					this.blacklist_scene.transform.FindChild("Title_Top_Bg").FindChild("Label").GetComponent<UILabel>().text = StringConfig.BlackList_TitleTop;
					// Fills the five rows from the bossModel array that Update's refresh loaded.
					this.blackListView(0, this.bossModel[0], this.blacklist_scene.transform.FindChild("List1_Bg").gameObject, this.blacklist_scene.transform.FindChild("List1_Bg").transform.FindChild("Win_Bg").gameObject, this.blacklist_scene.transform.FindChild("List1_Bg").transform.FindChild("Challenge1_Button").gameObject);
					this.blackListView(1, this.bossModel[1], this.blacklist_scene.transform.FindChild("List2_Bg").gameObject, this.blacklist_scene.transform.FindChild("List2_Bg").transform.FindChild("Win_Bg").gameObject, this.blacklist_scene.transform.FindChild("List2_Bg").transform.FindChild("Challenge2_Button").gameObject);
					this.blackListView(2, this.bossModel[2], this.blacklist_scene.transform.FindChild("List3_Bg").gameObject, this.blacklist_scene.transform.FindChild("List3_Bg").transform.FindChild("Win_Bg").gameObject, this.blacklist_scene.transform.FindChild("List3_Bg").transform.FindChild("Challenge3_Button").gameObject);
					this.blackListView(3, this.bossModel[3], this.blacklist_scene.transform.FindChild("List4_Bg").gameObject, this.blacklist_scene.transform.FindChild("List4_Bg").transform.FindChild("Win_Bg").gameObject, this.blacklist_scene.transform.FindChild("List4_Bg").transform.FindChild("Challenge4_Button").gameObject);
					this.blackListView(4, this.bossModel[4], this.blacklist_scene.transform.FindChild("List5_Bg").gameObject, this.blacklist_scene.transform.FindChild("List5_Bg").transform.FindChild("Win_Bg").gameObject, this.blacklist_scene.transform.FindChild("List5_Bg").transform.FindChild("Challenge5_Button").gameObject);
					// Snaps the panel to 250 degrees on Y and then swings it to 350 while it moves
					// into place. The closing branch reverses this and sends it to x -700, off to
					// the side.
					TweenRotation.Begin(this.beforeRotation(this.blacklist_scene, 0f, 250f, 0f), this.time, Quaternion.Euler(0f, 350f, 0f));
					TweenPosition.Begin(this.blacklist_scene, this.time, new Vector3(102.56f, -17.23f, 0f));
					this.homepageLiftOutAnim();
				}
				else
				{
					base.StartCoroutine(this.waitEnterAnim("blackList"));
				}
			}
		}
		else if (this.blacklist_scene.activeSelf)
		{
			TweenRotation.Begin(this.beforeRotation(this.blacklist_scene, 0f, 350f, 0f), this.time, Quaternion.Euler(0f, 250f, 0f));
			TweenPosition.Begin(this.blacklist_scene, this.time, new Vector3(-700f, -17.23f, 0f));
			// Example: switching from black list to ranking passes Ranking true, so the home
			// buttons stay out; a back button passes all false and brings them in.
			if (this.allNotShow(Blacklist, Ranking, Recharge, Achievement))
			{
				this.homepageLiftEnterAnim();
			}
			base.StartCoroutine(this.waitAnim(this.blacklist_scene));
		}
		if (Ranking)
		{
			if (!this.ranking_scene.activeSelf)
			{
				if (!this.before)
				{
					this.ranking_scene.SetActive(true);
					// Config.ranking_enter is set true on open and false on close, alongside the
					// updateName object.
					Config.ranking_enter = true;
					this.updateName.SetActive(true);
					TweenRotation.Begin(this.ranking_scene, this.time, Quaternion.Euler(0f, 350f, 0f));
					TweenPosition.Begin(this.ranking_scene, this.time, new Vector3(110f, 0f, 0f));
					this.homepageLiftOutAnim();
				}
				else
				{
					base.StartCoroutine(this.waitEnterAnim("ranking"));
				}
			}
		}
		else if (this.ranking_scene.activeSelf)
		{
			this.updateName.SetActive(false);
			Config.ranking_enter = false;
			TweenRotation.Begin(this.ranking_scene, this.time, Quaternion.Euler(0f, 250f, 0f));
			TweenPosition.Begin(this.ranking_scene, this.time, new Vector3(-700f, 0f, 0f));
			if (this.allNotShow(Blacklist, Ranking, Recharge, Achievement))
			{
				this.homepageLiftEnterAnim();
			}
			base.StartCoroutine(this.waitAnim(this.ranking_scene));
		}
		if (Recharge)
		{
			if (!this.recharge_scene.activeSelf)
			{
				if (!this.before)
				{
					Config.recharge_enter = true;
					this.recharge_scene.SetActive(true);
					TweenRotation.Begin(this.beforeRotation(this.recharge_scene, 0f, 250f, 0f), this.time, Quaternion.Euler(0f, 350f, 0f));
					TweenPosition.Begin(this.recharge_scene, this.time, new Vector3(-223.64f, -57.23f, 0f));
					this.homepageLiftOutAnim();
				}
				else
				{
					// Set here, not in waitEnterAnim, because the recharge case there does not set
					// this flag.
					Config.recharge_enter = true;
					base.StartCoroutine(this.waitEnterAnim("recharge"));
				}
			}
		}
		else if (this.recharge_scene.activeSelf)
		{
			Config.recharge_enter = false;
			TweenRotation.Begin(this.beforeRotation(this.recharge_scene, 0f, 350f, 0f), this.time, Quaternion.Euler(0f, 250f, 0f));
			TweenPosition.Begin(this.recharge_scene, this.time, new Vector3(-850f, -57.23f, 0f));
			if (this.allNotShow(Blacklist, Ranking, Recharge, Achievement))
			{
				this.homepageLiftEnterAnim();
			}
			base.StartCoroutine(this.waitAnim(this.recharge_scene));
		}
		if (Achievement)
		{
			if (!this.achievement_scene.activeSelf)
			{
				if (!this.before)
				{
					this.achievement_scene.SetActive(true);
					this.achievementPanel.SetActive(true);
					Config.achievement_enter = true;
					TweenPosition.Begin(this.achievement_scene, this.time, new Vector3(100f, -35f, 0f));
					TweenRotation.Begin(this.achievement_scene, this.time, Quaternion.Euler(0f, 350f, 0f));
					TweenPosition.Begin(this.achievementPanel, this.time, new Vector3(-186f, -20f, 700f));
					TweenRotation.Begin(this.achievementPanel, this.time, Quaternion.Euler(0f, 350f, 0f));
					this.homepageLiftOutAnim();
				}
				else
				{
					base.StartCoroutine(this.waitEnterAnim("achievement"));
				}
			}
		}
		else if (this.achievement_scene.activeSelf)
		{
			Config.achievement_enter = false;
			TweenPosition.Begin(this.achievement_scene, this.time, new Vector3(-700f, -35f, 0f));
			TweenRotation.Begin(this.achievement_scene, this.time, Quaternion.Euler(0f, 250f, 0f));
			TweenPosition.Begin(this.achievementPanel, this.time, new Vector3(-700f, -20f, 450f));
			TweenRotation.Begin(this.achievementPanel, this.time, Quaternion.Euler(0f, 250f, 0f));
			// The achievement scroll bar returns to 0 on close, so the panel reopens at that
			// position.
			this.achievement_scene.transform.FindChild("Achievement_ScrollBar").GetComponent<UIScrollBar>().value = 0f;
			if (this.allNotShow(Blacklist, Ranking, Recharge, Achievement))
			{
				this.homepageLiftEnterAnim();
			}
			base.StartCoroutine(this.waitAnim(this.achievement_scene));
			base.StartCoroutine(this.waitAnim(this.achievementPanel));
		}
		// Settings has no tween: it is shown or hidden at once and does not use the before flag.
		if (settings)
		{
			if (!this.settings_scene.activeSelf)
			{
				Config.settings_enter = true;
				this.settings_scene.SetActive(true);
			}
		}
		else if (this.settings_scene.activeSelf)
		{
			Config.settings_enter = false;
			this.settings_scene.SetActive(false);
		}
		if (Message)
		{
			if (!this.message_scene.activeSelf)
			{
				if (!this.before)
				{
					this.message_scene.SetActive(true);
					Config.messagePanel_enter = true;
					TweenScale.Begin(this.message_scene, this.time, new Vector3(1f, 1f, 1f));
				}
				else
				{
					base.StartCoroutine(this.waitEnterAnim("message"));
				}
			}
		}
		else if (this.message_scene.activeSelf)
		{
			TweenScale.Begin(this.message_scene, this.time, new Vector3(0f, 0f, 0f));
			// Closing the message popup also hides table_scene immediately.
			this.table_scene.SetActive(false);
			Config.messagePanel_enter = false;
			base.StartCoroutine(this.waitAnim(this.message_scene));
		}
		if (Date)
		{
			if (!this.date_scene.activeSelf)
			{
				if (!this.before)
				{
					this.date_scene.SetActive(true);
					Config.date_enter = true;
					TweenScale.Begin(this.date_scene, this.time, new Vector3(1f, 1f, 1f));
				}
				else
				{
					base.StartCoroutine(this.waitEnterAnim("date"));
				}
			}
		}
		else if (this.date_scene.activeSelf)
		{
			TweenScale.Begin(this.date_scene, this.time, new Vector3(0f, 0f, 0f));
			Config.date_enter = false;
			base.StartCoroutine(this.waitAnim(this.date_scene));
		}
	}

	/// <summary>
	/// Fills one black-list row for boss index i. The status decides what shows: 0 is a tinted row
	/// with question-mark placeholders and no buttons; 1 shows the name and boss_gold as the price;
	/// 2 also shows Win_Bg and uses boss_reGold as the price.
	/// </summary>
	private void blackListView(int i, BossModel bossModel, GameObject list_bg, GameObject list_win_Bg, GameObject listChallenge_Btn)
	{
		list_bg.transform.FindChild("BountyNeed_Label").GetComponent<UILabel>().text = StringConfig.BlackList_BountyNeed;
		// English text gets a 13-point font for the two requirement labels; other languages keep
		// the prefab size.
		if (Config.language.Equals("en"))
		{
			list_bg.transform.FindChild("BountyNeed_Label").GetComponent<UILabel>().fontSize = 13;
		}
		list_bg.transform.FindChild("GoldNeed_Label").GetComponent<UILabel>().text = StringConfig.BlackList_GoldNeed;
		if (Config.language.Equals("en"))
		{
			list_bg.transform.FindChild("GoldNeed_Label").GetComponent<UILabel>().fontSize = 13;
		}
		list_bg.transform.FindChild("Boss_Bg").GetComponent<UISprite>().spriteName = bossModel.boss_icon;
		list_bg.transform.FindChild("Moto_Bg").GetComponent<UISprite>().spriteName = bossModel.boss_moto;
		list_win_Bg.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.BlackList_Win_Label;
		listChallenge_Btn.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.BlackList_Challenge_Label;
		// Chinese uses size 20 for the win and challenge labels, and every other language uses 15.
		if (Config.language.Equals("cn"))
		{
			list_win_Bg.transform.FindChild("Label").GetComponent<UILabel>().fontSize = 20;
			listChallenge_Btn.transform.FindChild("Label").GetComponent<UILabel>().fontSize = 20;
		}
		else
		{
			list_win_Bg.transform.FindChild("Label").GetComponent<UILabel>().fontSize = 15;
			listChallenge_Btn.transform.FindChild("Label").GetComponent<UILabel>().fontSize = 15;
		}
		if (GameStatus.GetBlackListStatus(i) == 0)
		{
			// Tints the locked row's sprite with the fixed colour (154, 182, 193) and hides the
			// boss details behind question marks.
			list_bg.GetComponent<UISprite>().color = new Color32(154, 182, 193, 255);
			list_bg.transform.FindChild("BossName_Label").GetComponent<UILabel>().text = "???";
			list_bg.transform.FindChild("BountyNum_Label").GetComponent<UILabel>().text = "?????";
			list_bg.transform.FindChild("GoldNum_Label").GetComponent<UILabel>().text = "?????";
			list_win_Bg.SetActive(false);
			listChallenge_Btn.SetActive(false);
		}
		else if (GameStatus.GetBlackListStatus(i) == 1)
		{
			list_bg.GetComponent<UISprite>().color = new Color(255f, 255f, 255f);
			if (Config.language.Equals("cn"))
			{
				list_bg.transform.FindChild("BossName_Label").GetComponent<UILabel>().text = bossModel.boss_cnName;
			}
			else
			{
				list_bg.transform.FindChild("BossName_Label").GetComponent<UILabel>().text = bossModel.boss_name;
			}
			list_bg.transform.FindChild("BountyNum_Label").GetComponent<UILabel>().text = bossModel.boss_reward.ToString();
			list_bg.transform.FindChild("GoldNum_Label").GetComponent<UILabel>().text = bossModel.boss_gold.ToString();
			list_win_Bg.SetActive(false);
			// The challenge button only appears once the total reward meets this boss's
			// requirement, on top of the status check.
			if (GameStatus.GetTotalReward() >= bossModel.boss_reward)
			{
				listChallenge_Btn.SetActive(true);
			}
			else
			{
				listChallenge_Btn.SetActive(false);
			}
		}
		else if (GameStatus.GetBlackListStatus(i) == 2)
		{
			list_bg.GetComponent<UISprite>().color = new Color(255f, 255f, 255f);
			if (Config.language.Equals("cn"))
			{
				list_bg.transform.FindChild("BossName_Label").GetComponent<UILabel>().text = bossModel.boss_cnName;
			}
			else
			{
				list_bg.transform.FindChild("BossName_Label").GetComponent<UILabel>().text = bossModel.boss_name;
			}
			list_bg.transform.FindChild("BountyNum_Label").GetComponent<UILabel>().text = bossModel.boss_reward.ToString();
			list_bg.transform.FindChild("GoldNum_Label").GetComponent<UILabel>().text = bossModel.boss_reGold.ToString();
			list_win_Bg.SetActive(true);
			if (GameStatus.GetTotalReward() >= bossModel.boss_reward)
			{
				listChallenge_Btn.SetActive(true);
			}
			else
			{
				listChallenge_Btn.SetActive(false);
			}
		}
	}

	private void homepageLiftEnterAnim()
	{
		// Brings the three left-hand buttons back with staggered durations. With time 0.5 these
		// are 0.65, 0.65 and 0.8 seconds for rotation, and 0.5 for position.
		TweenRotation.Begin(this.beforeRotation(this.start, 0f, 300f, 0f), this.time + 0.15f, Quaternion.Euler(0f, 0f, 0f));
		TweenRotation.Begin(this.beforeRotation(this.quickStart, 0f, 300f, 0f), this.time + 0.15f, Quaternion.Euler(0f, 0f, 0f));
		TweenRotation.Begin(this.beforeRotation(this.setting, 0f, 300f, 0f), this.time + 0.3f, Quaternion.Euler(0f, 0f, 0f));
		TweenPosition.Begin(this.start, this.time, new Vector3(0f, -48f, 0f));
		TweenPosition.Begin(this.quickStart, this.time, new Vector3(0f, -68f, 0f));
		TweenPosition.Begin(this.setting, this.time, new Vector3(0f, -100f, 0f));
	}

	private void homepageLiftOutAnim()
	{
		// Swings the left-hand buttons to 300 degrees and moves them to x -200, y 0, while the
		// side panel takes their place. Rotation durations are staggered by 0.15 seconds.
		TweenRotation.Begin(this.start, this.time, Quaternion.Euler(0f, 300f, 0f));
		TweenRotation.Begin(this.quickStart, this.time + 0.15f, Quaternion.Euler(0f, 300f, 0f));
		TweenRotation.Begin(this.setting, this.time + 0.3f, Quaternion.Euler(0f, 300f, 0f));
		TweenPosition.Begin(this.start, this.time, new Vector3(-200f, 0f, 0f));
		TweenPosition.Begin(this.quickStart, this.time, new Vector3(-200f, 0f, 0f));
		TweenPosition.Begin(this.setting, this.time, new Vector3(-200f, 0f, 0f));
	}

	private void homepageEnterAnim()
	{
		// Full home entry. The left buttons rotate back in place, the bottom row is snapped to y
		// -130 and rises to 0, the message and date buttons slide in from x 135, and both
		// backgrounds fade to full alpha.
		TweenRotation.Begin(this.beforeRotation(this.start, 0f, 300f, 0f), this.time, Quaternion.Euler(0f, 0f, 0f));
		TweenRotation.Begin(this.beforeRotation(this.quickStart, 0f, 300f, 0f), this.time + 0.15f, Quaternion.Euler(0f, 0f, 0f));
		TweenRotation.Begin(this.beforeRotation(this.setting, 0f, 300f, 0f), this.time + 0.3f, Quaternion.Euler(0f, 0f, 0f));
		TweenPosition.Begin(this.start, this.time, new Vector3(0f, -48f, 0f));
		TweenPosition.Begin(this.quickStart, this.time, new Vector3(0f, -68f, 0f));
		TweenPosition.Begin(this.setting, this.time, new Vector3(0f, -100f, 0f));
		TweenPosition.Begin(this.beforePosition(this.blackList, 0f, -130f, 0f), this.time, new Vector3(0f, 0f, 0f));
		TweenPosition.Begin(this.beforePosition(this.ranking, 0f, -130f, 0f), this.time, new Vector3(0f, 0f, 0f));
		TweenPosition.Begin(this.beforePosition(this.recharge, 0f, -130f, 0f), this.time, new Vector3(0f, 0f, 0f));
		TweenPosition.Begin(this.beforePosition(this.achievement, 0f, -130f, 0f), this.time, new Vector3(0f, 0f, 0f));
		TweenPosition.Begin(this.beforePosition(this.message, 135f, 0f, 0f), this.time, Vector3.zero);
		TweenPosition.Begin(this.beforePosition(this.date, 135f, 0f, 0f), this.time, Vector3.zero);
		TweenColor.Begin(this.homePage_Bg, this.time, new Color(1f, 1f, 1f, 1f));
		TweenColor.Begin(this.night_Bg, this.time, new Color(1f, 1f, 1f, 1f));
	}

	private void homepageOutAnim()
	{
		// Reverses homepageEnterAnim. The left buttons keep their own y values while moving to x
		// -200, and the backgrounds fade to alpha 0.
		TweenRotation.Begin(this.start, this.time, Quaternion.Euler(0f, 300f, 0f));
		TweenRotation.Begin(this.quickStart, this.time + 0.15f, Quaternion.Euler(0f, 300f, 0f));
		TweenRotation.Begin(this.setting, this.time + 0.3f, Quaternion.Euler(0f, 300f, 0f));
		TweenPosition.Begin(this.start, this.time, new Vector3(-200f, -48f, 0f));
		TweenPosition.Begin(this.quickStart, this.time, new Vector3(-200f, -68f, 0f));
		TweenPosition.Begin(this.setting, this.time, new Vector3(-200f, -100f, 0f));
		TweenPosition.Begin(this.blackList, this.time, new Vector3(0f, -130f, 0f));
		TweenPosition.Begin(this.ranking, this.time, new Vector3(0f, -130f, 0f));
		TweenPosition.Begin(this.recharge, this.time, new Vector3(0f, -130f, 0f));
		TweenPosition.Begin(this.achievement, this.time, new Vector3(0f, -130f, 0f));
		TweenPosition.Begin(this.message, this.time, new Vector3(135f, 0f, 0f));
		TweenPosition.Begin(this.date, this.time, new Vector3(135f, 0f, 0f));
		TweenColor.Begin(this.homePage_Bg, this.time, new Color(1f, 1f, 1f, 0f));
		TweenColor.Begin(this.night_Bg, this.time, new Color(1f, 1f, 1f, 0f));
		// Deactivates the whole home window only after the out-tweens have had time to finish.
		base.StartCoroutine(this.waitAnim(this.windowsCenter));
	}

	/// <summary>
	/// Deactivates the object after one tween duration, so a closing animation is seen before the
	/// object disappears.
	/// </summary>
	private IEnumerator waitAnim(GameObject gameObject)
	{
		yield return new WaitForSeconds(this.time);
		gameObject.SetActive(false);
	}

	private IEnumerator waitDialog()
	{
		// Keeps the toast on screen for a fixed 2 seconds, whatever the tween time is.
		yield return new WaitForSeconds(2f);
		this.dialog.SetActive(false);
	}

	/// <summary>
	/// Opens a panel after one tween duration, once the panel that UIStatusChange is closing has
	/// left. Each case repeats the direct opening path in UIStatusChange for that panel, so changes
	/// to one should be mirrored in the other.
	/// </summary>
	private IEnumerator waitEnterAnim(string scene)
	{
		yield return new WaitForSeconds(this.time);
		switch (scene)
		{
		case "blackList":
			this.blacklist_scene.SetActive(true);
			this.blacklist_scene.transform.FindChild("Title_Top_Bg").FindChild("Label").GetComponent<UILabel>().text = StringConfig.BlackList_TitleTop;
			this.blackListView(0, this.bossModel[0], this.blacklist_scene.transform.FindChild("List1_Bg").gameObject, this.blacklist_scene.transform.FindChild("List1_Bg").transform.FindChild("Win_Bg").gameObject, this.blacklist_scene.transform.FindChild("List1_Bg").transform.FindChild("Challenge1_Button").gameObject);
			this.blackListView(1, this.bossModel[1], this.blacklist_scene.transform.FindChild("List2_Bg").gameObject, this.blacklist_scene.transform.FindChild("List2_Bg").transform.FindChild("Win_Bg").gameObject, this.blacklist_scene.transform.FindChild("List2_Bg").transform.FindChild("Challenge2_Button").gameObject);
			this.blackListView(2, this.bossModel[2], this.blacklist_scene.transform.FindChild("List3_Bg").gameObject, this.blacklist_scene.transform.FindChild("List3_Bg").transform.FindChild("Win_Bg").gameObject, this.blacklist_scene.transform.FindChild("List3_Bg").transform.FindChild("Challenge3_Button").gameObject);
			this.blackListView(3, this.bossModel[3], this.blacklist_scene.transform.FindChild("List4_Bg").gameObject, this.blacklist_scene.transform.FindChild("List4_Bg").transform.FindChild("Win_Bg").gameObject, this.blacklist_scene.transform.FindChild("List4_Bg").transform.FindChild("Challenge4_Button").gameObject);
			this.blackListView(4, this.bossModel[4], this.blacklist_scene.transform.FindChild("List5_Bg").gameObject, this.blacklist_scene.transform.FindChild("List5_Bg").transform.FindChild("Win_Bg").gameObject, this.blacklist_scene.transform.FindChild("List5_Bg").transform.FindChild("Challenge5_Button").gameObject);
			TweenRotation.Begin(this.beforeRotation(this.blacklist_scene, 0f, 250f, 0f), this.time, Quaternion.Euler(0f, 350f, 0f));
			TweenPosition.Begin(this.blacklist_scene, this.time, new Vector3(102.56f, -17.23f, 0f));
			this.homepageLiftOutAnim();
			break;
		case "ranking":
			this.ranking_scene.SetActive(true);
			this.updateName.SetActive(true);
			Config.ranking_enter = true;
			TweenRotation.Begin(this.ranking_scene, this.time, Quaternion.Euler(0f, 350f, 0f));
			TweenPosition.Begin(this.ranking_scene, this.time, new Vector3(110f, 0f, 0f));
			this.homepageLiftOutAnim();
			break;
		case "recharge":
			this.recharge_scene.SetActive(true);
			TweenRotation.Begin(this.beforeRotation(this.recharge_scene, 0f, 250f, 0f), this.time, Quaternion.Euler(0f, 350f, 0f));
			TweenPosition.Begin(this.recharge_scene, this.time, new Vector3(-223.64f, -57.23f, 0f));
			this.homepageLiftOutAnim();
			break;
		case "achievement":
			this.achievement_scene.SetActive(true);
			this.achievementPanel.SetActive(true);
			Config.achievement_enter = true;
			TweenPosition.Begin(this.achievement_scene, this.time, new Vector3(100f, -35f, 0f));
			TweenRotation.Begin(this.achievement_scene, this.time, Quaternion.Euler(0f, 350f, 0f));
			TweenPosition.Begin(this.achievementPanel, this.time, new Vector3(-186f, -20f, 700f));
			TweenRotation.Begin(this.achievementPanel, this.time, Quaternion.Euler(0f, 350f, 0f));
			this.homepageLiftOutAnim();
			break;
		case "message":
			this.message_scene.SetActive(true);
			Config.messagePanel_enter = true;
			TweenScale.Begin(this.message_scene, this.time, new Vector3(1f, 1f, 1f));
			break;
		case "date":
			this.date_scene.SetActive(true);
			Config.date_enter = true;
			TweenScale.Begin(this.date_scene, this.time, new Vector3(1f, 1f, 1f));
			break;
		}
	}

	/// <summary>
	/// Sets the starting local position immediately and returns the same object, so the call can be
	/// nested inside a Tween*.Begin call that animates from there.
	/// </summary>
	private GameObject beforePosition(GameObject oj, float x, float y, float z)
	{
		oj.transform.localPosition = new Vector3(x, y, z);
		return oj;
	}

	/// <summary>
	/// Same pattern as beforePosition, for local rotation given as Euler angles.
	/// </summary>
	private GameObject beforeRotation(GameObject oj, float x, float y, float z)
	{
		oj.transform.localRotation = Quaternion.Euler(x, y, z);
		return oj;
	}

	/// <summary>
	/// Returns the first boss index whose black-list status is 2, or 5 when none of the five is.
	/// </summary>
	private int bossChallengeNum()
	{
		for (int i = 0; i < 5; i++)
		{
			if (GameStatus.GetBlackListStatus(i) == 2)
			{
				return i;
			}
		}
		return 5;
	}

	/// <summary>
	/// Decides whether the rating prompt shows on this launch count. It is true at 5, and then at
	/// each later point where the gap grows by 5 each time. The loop walks 5, 15, 30, 50, 75, …
	/// (gaps of 10, 15, 20, 25). For example, runTime 15 is true because at i = 5 next becomes 5 + 2*5
	/// = 15. Any runTime below 5 is false.
	/// </summary>
	private bool isRateDisplay(int runTime)
	{
		// The first threshold is handled directly, because the loop only moves next once i reaches
		// 5.
		if (runTime == 5)
		{
			return true;
		}
		int step = 1;
		int next = 5;
		// Counts up to runTime, moving to the next threshold each time i lands on the current one.
		// Example: runTime 10 moves next from 5 to 15 at i = 5, never matches 10, and returns
		// false.
		for (int i = 1; i < runTime; i++)
		{
			if (i % 5 == 0 && next == i)
			{
				step++;
				next += step * 5;
				// Compared right after next moves, because the loop stops before i could reach a
				// threshold equal to runTime.
				if (runTime == next)
				{
					return true;
				}
			}
		}
		return false;
	}
}
