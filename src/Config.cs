/*
 * Static settings and flags that menu and race scripts read and write as one shared state; each
 * starts with the value shown here and keeps whatever a script last set. Nothing here saves them;
 * saved progress goes through GameStatus.
 */
using UnityEngine;

/// <summary>
/// Settings and screen flags shared across scripts.
/// </summary>
public class Config {
	/// <summary>
	/// Decided once, when the class is first used: a Chinese system language gives "cn", any other
	/// gives "en".
	/// </summary>
	public static string language = Application.systemLanguage == SystemLanguage.Chinese ? "cn" : "en";
	public static bool gameFirstLoad = true;
	public static SceneMode currentMode = SceneMode.HomePageMode;
	/// <summary>
	/// Holds a GameMode name as a string, so comparisons are against "NormalMode" or
	/// "ChallengeMode".
	/// </summary>
	public static string gameMode = "NormalMode";
	public static bool rate_display = true;
	public static bool playBack = false;
	public static bool payDialogShow = false;

	public static bool settings_enter = false;
	public static bool ranking_enter = false;
	public static bool recharge_enter = false;
	public static bool achievement_enter = false;
	public static bool messagePanel_enter = false;
	public static bool date_enter = false;

	public static string sceneName;
	public static bool isMagic;
	public static int isBossModeFinish;
	public static bool isAddOilRoad;
	public static float jiayouDistance = 0;
	public static int skill3LastCD;
	public static int skill4LastCD;
	public static int skill5LastCD;
	public static float speedUpOffset = 10;

	public static MotorModel motorModel;
	public static BossModel bossModel;

	public static float maxSpeed = 40f;
	public static float maxAcceleration = 3f;
	public static float maxTank = 100f;
	public static float maxLife = 100f;

	/// <summary>
	/// Five fractions indexed 0 to 4; for example, index 2 gives 0.2.
	/// </summary>
	public static float[] rechargeCoinsPercentage = {0.1f, 0.15f, 0.2f, 0.25f, 0.3f};
}
