/*
 * Holds the game's UI texts as public static strings and fills them through language(). Every
 * field is assigned in both branches, so one call leaves none unset. Before the first call every
 * field is null, so language() has to run before any text is read. A later call with another code
 * overwrites every field, but a string already read elsewhere keeps the old text.
 */
using System;

public class StringConfig
{
		/// <summary>
		/// Home screen texts; SoundUp and SoundDown are the on and off states of one sound toggle.
		/// </summary>
		public static string HomePage_Start;
		public static string HomePage_QuickStart;
		public static string HomePage_Setting;
		public static string HomePage_SoundUp;
		public static string HomePage_SoundDown;
		public static string HomePage_Exit;
		public static string HomePage_BlackList;
		public static string HomePage_Racking;
		public static string HomePage_Recharge;
        public static string HomePage_Achievement;

		/// <summary>
		/// Garage texts: the buy button, captions for four stat bars, and the skill and unlock
		/// headings.
		/// </summary>
		public static string ChooseMoto_BuyMoto;
		public static string ChooseMoto_speedProgress;
		public static string ChooseMoto_accProgress;
		public static string ChooseMoto_tankProgress;
		public static string ChooseMoto_durableProgress;
		public static string ChooseMoto_skillLabel;
		public static string ChooseMoto_lockLabel;

		/// <summary>
		/// Blacklist texts: the top-five title, bounty and gold requirements, and the defeat and
		/// challenge labels.
		/// </summary>
		public static string BlackList_TitleTop;
		public static string BlackList_BountyNeed;
		public static string BlackList_GoldNeed;
        public static string BlackList_Win_Label;
        public static string BlackList_Challenge_Label;

		/// <summary>
		/// Settings texts: the sound switch and three picture quality levels from low to high.
		/// </summary>
		public static string Settings_Sound;
		public static string Settings_Low;
		public static string Settings_Medium;
		public static string Settings_High;

		/// <summary>
		/// Pre-race setup texts for unlocking a map, buying props, entering the garage and
		/// starting.
		/// </summary>
		public static string Configure_Map_LockRequireLabel;
		public static string Configure_Map_LockLabel;
		public static string Configure_Props_Buy;
		public static string Configure_Garage;
		public static string Configure_StartGame;

		/// <summary>
		/// Receive_Label marks a reward already claimed, while Receive_Button is the claim action
		/// itself.
		/// </summary>
		public static string Achievement_Title_Label;
		public static string Achievement_Receive_Label;
		public static string Achievement_Receive_Button;
        public static string Achievement_Reward_Label;

		/// <summary>
		/// Recharge texts: three title lines about the doubled first recharge, the gift marker and
		/// restoring purchases.
		/// </summary>
		public static string Recharge_Title_Label1;
		public static string Recharge_Title_Label2;
		public static string Recharge_Title_Label3;
		public static string Recharge_Gift_Label;
		public static string Recharge_Restore;

		/// <summary>
		/// The Date_ group holds mission list texts: title, reward, finished and unfinished.
		/// </summary>
		public static string Date_Title_Label;
		public static string Date_Reward_Label;
		public static string Date_Complete_Label;
		public static string Date_NoComplete_Label;

        /// <summary>
        /// Dialog texts for too little gold, bounty or jewels, unlock success, a locked scene and
        /// two network failures.
        /// </summary>
        public static string Dialog_Balance_Gold;
        public static string Dialog_Balance_Bounty;
        public static string Dialog_Balance_Diamond;
        public static string Dialog_UnLock_Success;
        public static string Dialog_Scene_Locked;
        public static string Dialog_NetWork_disconnect;
		public static string Dialog_Recharge_NetWork_Disconnect;

		/// <summary>
		/// The prop amount label, then the challenge result texts; the buttons carry short results
		/// and the labels add a prize line.
		/// </summary>
		public static string PropsDialog_Num;
		public static string Challenge_PlayerName;
        public static string Challenge_Success_Btn;
		public static string Challenge_Success1_Label;
		public static string Challenge_Success2_Label;
        public static string Challenge_Fail_Btn;
		public static string Challenge_Fail_Label;

		/// <summary>
		/// Game over texts for the gas station and distance bonuses, the total, and the score and
		/// bounty submit buttons.
		/// </summary>
		public static string GameOver_Play_label;
		public static string GameOver_Distance_Label;
		public static string GameOver_Total_Label;
		public static string GameOver_Submit_Score;
		public static string GameOver_Submit_Bounty;

		/// <summary>
		/// In-race texts: the gas station prefix, which ends in a colon, and the purchase dialog
		/// states.
		/// </summary>
		public static string GamePlay_GasStation_Label;
		public static string GamePlay_PayDialog_Buy;
		public static string GamePlay_PayDialog_LoadData;
		public static string GamePlay_PayDialog_Network;
		public static string GamePlay_PayDialog_Success;
		public static string GamePlay_PayDialog_Failed;
		public static string GamePlay_PayDialog_Init;

		/// <summary>
		/// New player pack texts; the gift label also ends in a colon.
		/// </summary>
		public static string NewPack_Top_Label;
		public static string NewPack_Gift_Label;

		/// <summary>
		/// Rating prompt texts: the title, the request and the button label.
		/// </summary>
		public static string RateView_Title;
		public static string RateView_desc;
		public static string Rate_button;

		/// <summary>
		/// Ranking texts: the title, the distance and bounty boards, and two failure messages.
		/// </summary>
		public static string Ranking_Title_Label;
		public static string Ranking_Distance_Label;
		public static string Ranking_Bounty_Label;
        public static string Ranking_Network;
        public static string Ranking_Server_Error;

		/// <summary>
		/// Writes every field for one language in one pass. There is no lookup table, so a new text
		/// needs a field here and an assignment in both branches.
		/// </summary>
		public static void language(String language)
		{
				// Only the exact, case-sensitive code cn picks the Chinese texts. Any other value,
				// such as CN or en, picks English, and a null argument throws a
				// NullReferenceException on Equals.
				if(language.Equals("cn"))
				{
             
								// Chinese branch, grouped in the same order as the field
								// declarations.
								HomePage_Start = "开始";
								HomePage_QuickStart = "快速开始";
								HomePage_Setting = "设置";
								// Both languages keep two spaces inside the sound toggle texts.
								HomePage_SoundUp = "声音  开";
								HomePage_SoundDown = "声音  关";
								HomePage_Exit = "退出";
								HomePage_BlackList = "黑名单";
								HomePage_Racking = "排行榜";
								HomePage_Recharge = "充值";
                HomePage_Achievement="成就";

								ChooseMoto_BuyMoto = "购买车辆";
								ChooseMoto_speedProgress = "最高速度";
								ChooseMoto_accProgress = "加速性能";
								// Spaces widen the two-character tank and durability labels toward
								// the four-character labels above them.
								ChooseMoto_tankProgress = "油    箱";
								ChooseMoto_durableProgress = "耐    久";//耐久
								ChooseMoto_skillLabel = "特 殊 技 能";
								ChooseMoto_lockLabel = "解锁条件";// 解锁条件

								BlackList_TitleTop = "悬赏黑名单 TOP5";
								BlackList_BountyNeed = "赏金条件";
								BlackList_GoldNeed = "消耗金币";
                BlackList_Win_Label="败北" ;
                BlackList_Challenge_Label ="挑战";

								Settings_Sound = "声音开关";
								Settings_Low = "流畅画质";
								Settings_Medium = "高清画质";
								Settings_High = "超清画质";

								Configure_Map_LockRequireLabel = "解锁条件";
								Configure_Map_LockLabel = "解锁";
								Configure_Props_Buy = "购买";
								Configure_Garage = "进入车库";
								Configure_StartGame = "准备完毕 GO";

								// The achievement title is likewise spaced out between its two
								// characters.
								Achievement_Title_Label = "成  就";
								Achievement_Receive_Label = "已领取";
								Achievement_Receive_Button = "领取";
								Achievement_Reward_Label = "每局";

								// Label1 is the headline and Label2 the longer sentence about the
								// doubled first recharge.
								Recharge_Title_Label1 = "首冲豪礼 奖励翻倍";
								Recharge_Title_Label2 = "首次充值任意金额均获双倍奖励";
								Recharge_Title_Label3 = "充值";
								Recharge_Gift_Label = "赠";
								Recharge_Restore = "恢复购买";

								Date_Title_Label = "任务";
								Date_Reward_Label = "奖励";
								Date_Complete_Label = "已完成";
								Date_NoComplete_Label = "未完成";

                Dialog_Balance_Gold = "您的金币不足,请先充值";
                Dialog_Balance_Bounty = "您的悬赏赏金太低";
                Dialog_Balance_Diamond = "您的宝石不足,请先充值";
                Dialog_UnLock_Success = "解锁成功";
                Dialog_Scene_Locked = "该场景未解锁，请先解锁场景";
                // Dialog_NetWork_disconnect is about submitting a score and
                // Dialog_Recharge_NetWork_Disconnect about recharging; both report no network.
                Dialog_NetWork_disconnect = "未连接网络，无法提交成绩";
                Dialog_Recharge_NetWork_Disconnect = "未连接网络，请先开启网络";

								PropsDialog_Num = "数量";

								Challenge_PlayerName = "玩家";
                Challenge_Success_Btn = "挑战成功";
								// The \n in each result label splits it into a result line and a
								// prize line, while the buttons hold only the result.
								Challenge_Success1_Label = "挑战成功\n获得boss专属摩托车";
								Challenge_Success2_Label = "挑战成功\n获得赏金奖励";
                Challenge_Fail_Btn = "挑战失败";
								Challenge_Fail_Label = "挑战失败\n没有获得奖励";

                // GameOver_Play_label holds the gas station bonus text in both branches.
                GameOver_Play_label = "油站加成";
                GameOver_Distance_Label = "距离加成";
                GameOver_Total_Label = "总计";
                GameOver_Submit_Score = "提交分数";
                GameOver_Submit_Bounty = "提交赏金";

								GamePlay_GasStation_Label = "加油站:";
								// Purchase dialog states: connecting, loading data, no network,
								// success, failure, and a retry prompt after initialising.
								GamePlay_PayDialog_Buy = "正在连接服务器，请稍后";
								GamePlay_PayDialog_LoadData = "正在加载数据，请稍后";
								GamePlay_PayDialog_Network = "请打开网络后再购买";
								GamePlay_PayDialog_Success = "购买成功";
								GamePlay_PayDialog_Failed = "购买失败";
								GamePlay_PayDialog_Init = "初始化购买，稍后请重新点击";

								NewPack_Top_Label = "新手礼包";
								NewPack_Gift_Label = "赠送：";

								RateView_Title = "谢谢您";
								// The rating request asks for one minute and five stars in both
								// branches.
								RateView_desc = "耽误您1分钟时间，给我们个5星好评，您的支持是对我们最大的鼓励.";
								Rate_button = "去评价";

								Ranking_Title_Label = "排行榜";
								Ranking_Distance_Label = "距离排行榜";
								Ranking_Bounty_Label = "赏金排行榜";
								Ranking_Network = "未连接网络";
                // Last Chinese assignment; the English branch sets the same fields.
                Ranking_Server_Error="服务器异常，请稍后再试";
				}else{
								// English branch, taken for every code other than cn, with the
								// same groups in the same order.
								HomePage_Start = "Play";
								HomePage_QuickStart = "Quick Play";
								HomePage_Setting = "Setting";
								HomePage_SoundUp = "Sound  On";
								HomePage_SoundDown = "Sound  Off";
								HomePage_Exit = "Exit";
								HomePage_BlackList = "BlackList";
								HomePage_Racking = "Rank";
								HomePage_Recharge = "Recharge";
                HomePage_Achievement="Achievement";

								ChooseMoto_BuyMoto = "Buy";
								ChooseMoto_speedProgress = "Limit Speed";
								ChooseMoto_accProgress = "Acceleration";
								ChooseMoto_tankProgress = "Fuel Tank";
								ChooseMoto_durableProgress = "Durability";//耐久
								ChooseMoto_skillLabel = "Skill";
								ChooseMoto_lockLabel = "Unlock Condition";// 解锁条件

								BlackList_TitleTop = "BlackList TOP 5";
								BlackList_BountyNeed = "Condition";
								BlackList_GoldNeed = "Cost";
                // BlackList_Win_Label gets the defeat text here too, matching the cn branch.
                BlackList_Win_Label="Defeat" ;
                BlackList_Challenge_Label ="Racing";

								Settings_Sound = "Sound";
								Settings_Low = "Low Quality";
								Settings_Medium = "Middle Quality";
								Settings_High = "High Quality";

								Configure_Map_LockRequireLabel = "Unlock Condition";
								Configure_Map_LockLabel = "Unlock";
								Configure_Props_Buy = "Buy";
								Configure_Garage = "Garage";
								Configure_StartGame = "Ready GO";

								Achievement_Title_Label = "Achievement";
								Achievement_Receive_Label = "Received";
								Achievement_Receive_Button = "Receive";
								Achievement_Reward_Label = "Every Round";

								// English counterparts of the doubled first recharge headline and
								// sentence.
								Recharge_Title_Label1 = "First Recharge,Double gifts";
								Recharge_Title_Label2 = "Given double reward for first recharge any amount";
								Recharge_Title_Label3 = "Recharge";
								Recharge_Gift_Label = "Award";
								Recharge_Restore = "ReStore";

								Date_Title_Label = "Mission";
								Date_Reward_Label = "Award";
								Date_Complete_Label = "Finished";
								Date_NoComplete_Label = "UnFinished";

                Dialog_Balance_Gold = "Your coins is not enough, please recharge.";
                Dialog_Balance_Bounty = "Your rewards too low";
                Dialog_Balance_Diamond = "Your jewels is not enough, please recharge.";
                Dialog_UnLock_Success = "Unlock Success";
                Dialog_Scene_Locked = "The scene is locked!";
                Dialog_NetWork_disconnect = "No network, unable to submit score";
                // This English text keeps a full-width comma after the word network.
                Dialog_Recharge_NetWork_Disconnect = "No network，Please try again";


								PropsDialog_Num = "Amount";

								Challenge_PlayerName = "Player";
                Challenge_Success_Btn = "Challenge Success";
								// Same two-line layout as the cn labels, split by \n.
								Challenge_Success1_Label = "Challenge Success\nGet Boss Moto";
								Challenge_Success2_Label = "Challenge Success\nGet Rewards";
                Challenge_Fail_Btn = "Challenge Fail";
								Challenge_Fail_Label = "Challenge Fail\nNo Rewards";

                GameOver_Play_label = "Gas Station Award";
                GameOver_Distance_Label = "Distance Award";
                GameOver_Total_Label = "Total";
                GameOver_Submit_Score = "Submit HighScore";
                GameOver_Submit_Bounty = "Submit Record";

								GamePlay_GasStation_Label = "Gas Station:";
								// Purchase dialog states that match the cn ones one for one.
								GamePlay_PayDialog_Buy = "Now Connection Server,Please Wait";
								GamePlay_PayDialog_LoadData = "Now Loading Data,Please Wait";
								GamePlay_PayDialog_Network = "Please Check Network.";
								GamePlay_PayDialog_Success = "Success!";
								GamePlay_PayDialog_Failed = "Failed,Please try again.";
								GamePlay_PayDialog_Init = "InitAlize purchase,Please close dialog try again";

								NewPack_Top_Label = "Freshman Gift";
								// Ends in a full-width colon, like the cn gift label.
								NewPack_Gift_Label = "Give：";

								RateView_Title = "Thank you";
								RateView_desc = "Can spare you 1 minutes ? Give us 5 stars praise, your support is our greatest encouragement";
								Rate_button = "Try";

								Ranking_Title_Label = "Rank";
								Ranking_Distance_Label = "Distance";
								Ranking_Bounty_Label = "Reward";
                Ranking_Network = "No Network!";
                // Last English assignment; with it, every field declared above has been set in
                // this branch.
                Ranking_Server_Error="Service error , try a later";

				}
		}
}
