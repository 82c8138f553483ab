/*
 * Runs a motorcycle selection screen. When the global mode becomes ChooseCarMode, Update does a
 * one-time entry setup: it loads the stored current moto into Config.motorModel, shows or hides
 * the buy and lock panels, sets the arrows, and fills the stat bars. UIActive dispatches on the
 * clicked object's name to step the selection, buy with gold or jewels, or open and close the
 * recharge panel. The enter flag limits that setup to one run per visit, and Back re-arms it.
 * Coroutines act after the tween time, hiding panels or re-enabling arrows once their animations
 * finish.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChooseMotoUI : MonoBehaviour {
    public GameObject windowsCenter;
	public GameObject configure_scene;
	public GameObject chooseCar;
	public GameObject choose_Left;
	public GameObject choose_Right;
	public GameObject back;
	public GameObject locked;
	public GameObject buyCar;
	public GameObject title_Up;
	public GameObject title_Down;
	public GameObject showcase;
	public GameObject dialog;
	public GameObject recharge_scene;
	public GameObject title_scene;

	/// <summary>
	/// Shared tween duration in seconds. waitAnim and waitButton wait the same amount, so their
	/// deactivation or re-enabling happens just as the tweens started alongside them end.
	/// </summary>
	private float time = 0.5f;
	/// <summary>
	/// Starts true so the first frame in ChooseCarMode builds the screen. Update clears it after
	/// the build and Back sets it again, so each visit rebuilds exactly once.
	/// </summary>
	private bool enter = true;


	/// <summary>
	/// Cached stats of the shown moto. motoInfo reads these fields rather than the model, so they
	/// must be refreshed before every motoInfo call.
	/// </summary>
	private float limitSpeed;
	private float acceleration;
	private float tank;
	private float life;
	/// <summary>
	/// One-based index of the shown moto: 1 hides the left arrow and LoadMotoAmount hides the
	/// right. LoadMotoData receives it as a string, while UnLockMoto receives motoNum - 1.
	/// </summary>
	private int motoNum;
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		// Only true once per visit, because the block ends by clearing enter; later frames in the
		// same mode do nothing here.
		if (Config.currentMode == SceneMode.ChooseCarMode && enter) {
			TweenPosition.Begin (showcase,time,new Vector3(50.0f,0.0f,-50.0f));

			// Entry always starts from the stored current moto, which this class stores only for
			// motos whose status is true or that were just bought.
			motoNum = GameStatus.GetCurrentMoto();
			Config.motorModel = DataManger.GetInstance().LoadMotoData(motoNum+"");
			// A true status hides the buy and lock panels; otherwise both are shown over the moto.
			if (GameStatus.GetCurrentMotoStatus(motoNum)) {
				buyCar.SetActive(false);
				locked.SetActive(false);
			} else {
				buyCar.SetActive(true);
				locked.SetActive(true);
			}

			buyCar.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.ChooseMoto_BuyMoto;
			title_Down.transform.FindChild("Skill_Label").GetComponent<UILabel>().text = StringConfig.ChooseMoto_skillLabel;
			//是否有技能，显示相应技能图标
			if (Config.motorModel.IsSkill()) {
				title_Down.transform.FindChild("Skill_Sprite").gameObject.SetActive(true);
				title_Down.transform.FindChild("Skill_Sprite").GetComponent<UISprite>().spriteName = Config.motorModel.GetSkillIcon();
			} else {
				title_Down.transform.FindChild("Skill_Sprite").gameObject.SetActive(false);
			}

			locked.transform.FindChild("Label1").GetComponent<UILabel>().text = StringConfig.ChooseMoto_lockLabel;
			// Both arrows are shown first, then hidden at the ends. If the moto count is 1, both
			// end up hidden.
			choose_Left.SetActive(true);
			choose_Right.SetActive(true);
			if (motoNum == 1) {
				choose_Left.SetActive(false);
			}
			if (motoNum == DataManger.GetInstance().LoadMotoAmount()) {
				choose_Right.SetActive(false);
			}
			
			// Stats are cached before motoInfo because it builds the bars from these fields.
			limitSpeed = Config.motorModel.GetLimitSpeed();
			acceleration = Config.motorModel.GetAcceleration();
			tank = Config.motorModel.GetMotoTank();
			life = Config.motorModel.GetMotoLife();

			motoInfo();
			// Slides the panels in from fixed off-screen start points. Their positions are reset
			// even if an earlier visit left them elsewhere.
			enterAnim();
			enter = false;
		}
	}


	void UIActive(GameObject menuButton) {
		// All clicks are ignored while the pay dialog flag is set, and outside ChooseCarMode.
		if (Config.payDialogShow) {
			return;
		}
		if (Config.currentMode == SceneMode.ChooseCarMode) {
			switch (menuButton.name) {
				case "Back_Button":
					// If the recharge panel is open, it turns from 350 to 250 degrees on Y and
					// slides to x -850, then waitAnim deactivates it.
					if (recharge_scene.activeSelf) {
						TweenRotation.Begin(beforeRotation(recharge_scene, 0, 350, 0), time, Quaternion.Euler(0f, 250, 0));
						TweenPosition.Begin(recharge_scene, time, new Vector3(-850, -57.23f, 0));
						StartCoroutine(waitAnim(recharge_scene));
					}
					outAnim();
					TweenPosition.Begin (showcase,time,new Vector3(50.38f,0.0f,-49.85f));
					// Re-arms the one-time setup in Update for the next time the mode returns to
					// ChooseCarMode.
					enter = true;
					configure_scene.SetActive (true);
					Config.currentMode = SceneMode.ConfigureMode;
					break;
				case "Choose_Left_Button":
					// The index is changed before any check. It cannot go below 1 by clicking
					// because the left arrow is hidden at 1 until waitButton decides otherwise.
					motoNum -= 1;
					// A moto with true status becomes the stored current moto immediately, and its
					// panels are parked at the enterAnim start points. A locked moto is only
					// previewed: its panels slide into view and both arrow colliders are disabled
					// until waitButton restores them.
					if (GameStatus.GetCurrentMotoStatus(motoNum)) {
						buyCar.SetActive(false);
						locked.SetActive(false);
						beforePosition(buyCar, -1086, 203.17f, 0f);
						beforePosition(locked, 752, -120, 0f);
						GameStatus.SetCurrentMoto (motoNum);
					} else {
						buyCar.SetActive(true);
						locked.SetActive(true);
						TweenPosition.Begin(buyCar, time, new Vector3(400,203.17f,0f));
						TweenPosition.Begin(locked, time, new Vector3(-334,-120,0f));
						choose_Left.GetComponent<BoxCollider>().enabled = false;
						choose_Right.GetComponent<BoxCollider>().enabled = false;
					}
					// Started on both branches. It re-enables colliders that only the locked
					// branch disabled, and re-shows the arrow on the side the selection moved away
					// from.
					StartCoroutine(waitButton());
					if (motoNum == 1) {
						choose_Left.SetActive(false);
					}

					// Reloads the model and stats for the new index so motoInfo and the skill icon
					// describe the moto now shown.
					Config.motorModel = DataManger.GetInstance().LoadMotoData(motoNum+"");
					limitSpeed = Config.motorModel.GetLimitSpeed();
					acceleration = Config.motorModel.GetAcceleration();
					tank = Config.motorModel.GetMotoTank();
					life = Config.motorModel.GetMotoLife();
					
					if (Config.motorModel.IsSkill()) {
						title_Down.transform.FindChild("Skill_Sprite").gameObject.SetActive(true);
						title_Down.transform.FindChild("Skill_Sprite").GetComponent<UISprite>().spriteName = Config.motorModel.GetSkillIcon();
					} else {
						title_Down.transform.FindChild("Skill_Sprite").gameObject.SetActive(false);
					}
					
					motoInfo();
					// Hides all eight turntable models, then shows the one for motoNum. Index 1
					// maps to M_00 and 8 to M_07; any index outside 1..8 leaves the turntable
					// empty.
					showcase.transform.FindChild("zhuantai").FindChild("M_00").gameObject.SetActive (false);
					showcase.transform.FindChild("zhuantai").FindChild("M_01").gameObject.SetActive (false);
					showcase.transform.FindChild("zhuantai").FindChild("M_02").gameObject.SetActive (false);
					showcase.transform.FindChild("zhuantai").FindChild("M_03").gameObject.SetActive (false);
					showcase.transform.FindChild("zhuantai").FindChild("M_04").gameObject.SetActive (false);
					showcase.transform.FindChild("zhuantai").FindChild("M_05").gameObject.SetActive (false);
					showcase.transform.FindChild("zhuantai").FindChild("M_06").gameObject.SetActive (false);
					showcase.transform.FindChild("zhuantai").FindChild("M_07").gameObject.SetActive (false);
					switch (motoNum){
					case 1:
							showcase.transform.FindChild("zhuantai").FindChild("M_00").gameObject.SetActive (true);
							break;
					case 2:
							showcase.transform.FindChild("zhuantai").FindChild("M_01").gameObject.SetActive (true);
							break;
					case 3:
							showcase.transform.FindChild("zhuantai").FindChild("M_02").gameObject.SetActive (true);
							break;
					case 4:
							showcase.transform.FindChild("zhuantai").FindChild("M_03").gameObject.SetActive (true);
							break;
					case 5:
							showcase.transform.FindChild("zhuantai").FindChild("M_04").gameObject.SetActive (true);
							break;
					case 6:
							showcase.transform.FindChild("zhuantai").FindChild("M_05").gameObject.SetActive (true);
							break;
					case 7:
							showcase.transform.FindChild("zhuantai").FindChild("M_06").gameObject.SetActive (true);
							break;
					case 8:
							showcase.transform.FindChild("zhuantai").FindChild("M_07").gameObject.SetActive (true);
							break;
					}
					break;
				case "Choose_Right_Button":
					motoNum += 1;
					// Mirrors the left button. The differences are the upper-bound check on the
					// right arrow and the closing of an open recharge panel at the end.
					if (GameStatus.GetCurrentMotoStatus(motoNum)) {
						buyCar.SetActive(false);
						locked.SetActive(false);
						beforePosition(buyCar, -1086, 203.17f, 0f);
						beforePosition(locked, 752, -120, 0f);
						GameStatus.SetCurrentMoto(motoNum);
					} else {
						buyCar.SetActive(true);
						locked.SetActive(true);
						TweenPosition.Begin(buyCar, time, new Vector3(400, 203.17f, 0f));
						TweenPosition.Begin(locked, time, new Vector3(-334, -120, 0f));
						choose_Left.GetComponent<BoxCollider>().enabled = false;
						choose_Right.GetComponent<BoxCollider>().enabled = false;
					}

					StartCoroutine(waitButton());
					if (motoNum == DataManger.GetInstance().LoadMotoAmount()) {
						choose_Right.SetActive(false);
					}
					
					Config.motorModel = DataManger.GetInstance().LoadMotoData(motoNum+"");
					limitSpeed = Config.motorModel.GetLimitSpeed();
					acceleration = Config.motorModel.GetAcceleration();
					tank = Config.motorModel.GetMotoTank();
					life = Config.motorModel.GetMotoLife();
					
					if (Config.motorModel.IsSkill()) {
						title_Down.transform.FindChild("Skill_Sprite").gameObject.SetActive(true);
						title_Down.transform.FindChild("Skill_Sprite").GetComponent<UISprite>().spriteName = Config.motorModel.GetSkillIcon();
					} else {
						title_Down.transform.FindChild("Skill_Sprite").gameObject.SetActive(false);
					}
					
					motoInfo();
					showcase.transform.FindChild("zhuantai").FindChild("M_00").gameObject.SetActive (false);
					showcase.transform.FindChild("zhuantai").FindChild("M_01").gameObject.SetActive (false);
					showcase.transform.FindChild("zhuantai").FindChild("M_02").gameObject.SetActive (false);
					showcase.transform.FindChild("zhuantai").FindChild("M_03").gameObject.SetActive (false);
					showcase.transform.FindChild("zhuantai").FindChild("M_04").gameObject.SetActive (false);
					showcase.transform.FindChild("zhuantai").FindChild("M_05").gameObject.SetActive (false);
					showcase.transform.FindChild("zhuantai").FindChild("M_06").gameObject.SetActive (false);
					showcase.transform.FindChild("zhuantai").FindChild("M_07").gameObject.SetActive (false);
					switch (motoNum){
					case 1:
							showcase.transform.FindChild("zhuantai").FindChild("M_00").gameObject.SetActive (true);
							break;
					case 2:
							showcase.transform.FindChild("zhuantai").FindChild("M_01").gameObject.SetActive (true);
							break;
					case 3:
							showcase.transform.FindChild("zhuantai").FindChild("M_02").gameObject.SetActive (true);
							break;
					case 4:
							showcase.transform.FindChild("zhuantai").FindChild("M_03").gameObject.SetActive (true);
							break;
					case 5:
							showcase.transform.FindChild("zhuantai").FindChild("M_04").gameObject.SetActive (true);
							break;
					case 6:
							showcase.transform.FindChild("zhuantai").FindChild("M_05").gameObject.SetActive (true);
							break;
					case 7:
							showcase.transform.FindChild("zhuantai").FindChild("M_06").gameObject.SetActive (true);
							break;
					case 8:
							showcase.transform.FindChild("zhuantai").FindChild("M_07").gameObject.SetActive (true);
							break;
					}
						
					if (recharge_scene.activeSelf) {
						// Clears the recharge flag before the close animation, as Rechargeback
						// does.
						Config.recharge_enter = false;
						TweenRotation.Begin(beforeRotation(recharge_scene, 0, 350, 0), time, Quaternion.Euler(0f, 250, 0));
						TweenPosition.Begin(recharge_scene, time, new Vector3(-850, -57.23f, 0));
						StartCoroutine(waitAnim(recharge_scene));
					}
					break;
					case "BuyCar_Button":
						//解锁改Moto
						MotorModel moto = DataManger.GetInstance().LoadMotoData(motoNum+"");
						// Gold price is checked first; jewels are used only when the gold price is
						// not positive. If both prices are zero or less, the click does nothing.
						if (moto.GetNeedCoins() > 0) {
							// With enough gold the price goes to ChangeCurrentGold with false, the
							// moto is unlocked at index motoNum - 1 and stored as current, and the
							// gold label is redrawn from the new total. For example, a total of
							// 500 and a price of 300 passes, and the label then shows the value
							// GetTotalGold returns.
							if (GameStatus.GetTotalGold() >= moto.GetNeedCoins()) {
								GameStatus.ChangeCurrentGold(moto.GetNeedCoins(),false);
								locked.SetActive(false);
								buyCar.SetActive(false);
								GameStatus.UnLockMoto(motoNum - 1);
								GameStatus.SetCurrentMoto(motoNum);
								title_scene.transform.FindChild("Gold").FindChild("Label").GetComponent<UILabel>().text = GameStatus.GetTotalGold() + "";
								dialog.SetActive(true);
								dialog.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.Dialog_UnLock_Success;
								StartCoroutine (waitDialog());
							} else {
								// Too little gold opens the recharge panel unless it is already
								// open. The panel turns from 250 to 350 degrees and slides to x
								// -223.64. The balance message shows for one second either way.
								if (!recharge_scene.activeSelf) {
									Config.recharge_enter = true;
									recharge_scene.SetActive (true);
									TweenRotation.Begin (beforeRotation (recharge_scene, 0, 250, 0), time, Quaternion.Euler (0f, 350, 0));
									TweenPosition.Begin (recharge_scene, time, new Vector3 (-223.64f, -57.23f, 0));
								}
								dialog.SetActive (true);
								dialog.transform.FindChild ("Label").GetComponent<UILabel> ().text = StringConfig.Dialog_Balance_Gold;
								StartCoroutine (waitDialog ());
							} 
						} else if (moto.GetNeedJewels() > 0) {
							// Same flow as gold, but with jewel totals and the Diamond label.
							if (GameStatus.GetTotalJewel() >= moto.GetNeedJewels()) {
								GameStatus.ChangeCurrentJewel(moto.GetNeedJewels(),false);
								locked.SetActive(false);
								buyCar.SetActive(false);
								GameStatus.UnLockMoto(motoNum - 1);
								GameStatus.SetCurrentMoto(motoNum);
								title_scene.transform.FindChild("Diamond").FindChild("Label").GetComponent<UILabel>().text = GameStatus.GetTotalJewel()+"";
								dialog.SetActive(true);
								dialog.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.Dialog_UnLock_Success;
								StartCoroutine (waitDialog());
							} else {
								if (!recharge_scene.activeSelf) {
									Config.recharge_enter = true;
									recharge_scene.SetActive (true);
									TweenRotation.Begin (beforeRotation (recharge_scene, 0, 250, 0), time, Quaternion.Euler (0f, 350, 0));
									TweenPosition.Begin (recharge_scene, time, new Vector3 (-223.64f, -57.23f, 0));
								}
								dialog.SetActive (true);
								dialog.transform.FindChild ("Label").GetComponent<UILabel> ().text = StringConfig.Dialog_Balance_Diamond;
								StartCoroutine (waitDialog ());
							} 
						}
						break;
					case "Rechargeback_Button":
						// Closes the recharge panel with the same tween used by Back and by the
						// right arrow, then deactivates it after time.
						Config.recharge_enter = false;
						TweenRotation.Begin(beforeRotation(recharge_scene, 0, 350, 0), time, Quaternion.Euler(0f, 250, 0));
						TweenPosition.Begin(recharge_scene, time, new Vector3(-850, -57.23f, 0));
						StartCoroutine(waitAnim(recharge_scene));
						break;
					case "Gold_Add_Button":
						// The activeSelf guard keeps a second click from snapping the panel back
						// to its start rotation and restarting the open tween.
						if (!recharge_scene.activeSelf) {
							Config.recharge_enter = true;
							recharge_scene.SetActive(true);
							TweenRotation.Begin(beforeRotation(recharge_scene, 0, 250, 0), time, Quaternion.Euler(0f, 350, 0));
							TweenPosition.Begin(recharge_scene, time, new Vector3(-223.64f, -57.23f, 0));
						}
						break;
					case "Diamond_Add_Button":
						// Same guarded open as the gold add button.
						if (!recharge_scene.activeSelf) {
							Config.recharge_enter = true;
							recharge_scene.SetActive(true);
							TweenRotation.Begin(beforeRotation(recharge_scene, 0, 250, 0), time, Quaternion.Euler(0f, 350, 0));
							TweenPosition.Begin(recharge_scene, time, new Vector3(-223.64f, -57.23f, 0));
						}
						break;
			}
		}
	}

	void enterAnim() {
		// Slides buyCar from x -1086 to 400 and locked from 752 to -334, and fades both title
		// groups to full alpha.
		TweenPosition.Begin(beforePosition(buyCar, -1086, 203.17f, 0f), time, new Vector3(400,203.17f,0f));
		TweenPosition.Begin(beforePosition(locked, 752, -120, 0f), time, new Vector3(-334,-120,0f));
		TweenColor.Begin(title_Up, time, new Color(1,1,1,1));
		TweenColor.Begin(title_Down, time, new Color(1,1,1,1));
	}

	void outAnim() {
		// Reverses enterAnim with the same coordinates and fades the titles to alpha 0. chooseCar
		// is deactivated only after time, so the slide-out is visible.
		TweenPosition.Begin(beforePosition(buyCar, 400, 203.17f, 0f), time, new Vector3(-1086,203.17f,0f));
		TweenPosition.Begin(beforePosition(locked, -334, -120, 0f), time, new Vector3(752,-120,0f));
		TweenColor.Begin(title_Up, time, new Color(1,1,1,0));
		TweenColor.Begin(title_Down, time, new Color(1,1,1,0));
		StartCoroutine(waitAnim(chooseCar));
	}
	
	/// <summary>
	/// Sets the local rotation and returns the same object, so the call can be nested inside
	/// TweenRotation.Begin to fix the tween's start angle.
	/// </summary>
	GameObject beforeRotation(GameObject oj, float x, float y, float z) {
		oj.transform.localRotation = Quaternion.Euler(x, y, z);
		return oj;
	}

	IEnumerator waitAnim(GameObject obj) {
		// The wait matches the tween duration, so the object is deactivated after its animation
		// ends rather than mid-animation.
		yield return new WaitForSeconds(time);
		obj.SetActive(false);
	}

	IEnumerator waitDialog() {
		// Each call hides the dialog one second after it was started. When calls overlap, the
		// earliest one hides a dialog that a later call showed.
		yield return new WaitForSeconds(1f);
		dialog.SetActive(false);
	}

	IEnumerator waitButton() {
		// Waits for the panel tweens to finish before the arrows respond to clicks again.
		yield return new WaitForSeconds(time);
		choose_Left.GetComponent<BoxCollider>().enabled = true;
		choose_Right.GetComponent<BoxCollider>().enabled = true;

		// Reads motoNum when the wait ends, so a change made during the wait decides which arrows
		// return.
		if (motoNum == DataManger.GetInstance().LoadMotoAmount()) {
		} else {
			// Only an inactive arrow is re-shown. It slides in over 0.05 seconds from x 721 to
			// 488, or from -721 to -497 for the left arrow, and a visible arrow is left where it
			// is.
			if (!choose_Right.activeSelf) {
				choose_Right.SetActive(true);
				TweenPosition.Begin(beforePosition(choose_Right, 721, 26, 0), 0.05f, new Vector3(488, 26, 0));
			}
		}
		if (motoNum == 1) {
		} else {
			if (!choose_Left.activeSelf) {
				choose_Left.SetActive(true);
				TweenPosition.Begin(beforePosition(choose_Left, -721, 26, 0), 0.05f, new Vector3(-497, 26, 0));
			}
		}
	}

	/// <summary>
	/// Same pattern as beforeRotation, but for local position. It returns the object so callers can
	/// set a tween's start point inline.
	/// </summary>
	GameObject beforePosition(GameObject oj, float x, float y, float z) {
		oj.transform.localPosition = new Vector3(x, y, z);
		return oj;
	}
	
	
	
	
	/// <summary>
	/// 配置进度条文字及内容
	/// </summary>
	void motoInfo() {
		// Captions are set first. They differ by language only through the StringConfig values.
		title_Down.transform.FindChild("Speed_ProgressBar").FindChild("Label").GetComponent<UILabel>().text = StringConfig.ChooseMoto_speedProgress;
		title_Down.transform.FindChild("Acc_ProgressBar").FindChild("Label").GetComponent<UILabel>().text = StringConfig.ChooseMoto_accProgress;
		title_Down.transform.FindChild("Tank_ProgressBar").FindChild("Label").GetComponent<UILabel>().text = StringConfig.ChooseMoto_tankProgress;
		title_Down.transform.FindChild("Durable_ProgressBar").FindChild("Label").GetComponent<UILabel>().text = StringConfig.ChooseMoto_durableProgress;
		// Only the exact language code cn uses the Chinese getters. Any other value uses the
		// English getters and shrinks the four bar captions to font size 19.
		if (Config.language.Equals("cn")) {
			title_Down.transform.FindChild("motoName_Label").GetComponent<UILabel>().text = Config.motorModel.GetMotoCNName();
			title_Down.transform.FindChild("motoDesc_Label").GetComponent<UILabel>().text = Config.motorModel.GetCn_description();
			title_Down.transform.FindChild("SkillName_label").GetComponent<UILabel>().text = Config.motorModel.GetCn_skillName();
			title_Down.transform.FindChild("SkillDesc_Label").GetComponent<UILabel>().text = Config.motorModel.GetCn_skillDesc();
			locked.transform.FindChild("Label2").GetComponent<UILabel>().text = Config.motorModel.GetCn_unlockDesc();
		} else {
			title_Down.transform.FindChild("Speed_ProgressBar").FindChild("Label").GetComponent<UILabel>().fontSize = 19;
			title_Down.transform.FindChild("Acc_ProgressBar").FindChild("Label").GetComponent<UILabel>().fontSize = 19;
			title_Down.transform.FindChild("Tank_ProgressBar").FindChild("Label").GetComponent<UILabel>().fontSize = 19;
			title_Down.transform.FindChild("Durable_ProgressBar").FindChild("Label").GetComponent<UILabel>().fontSize = 19;
			title_Down.transform.FindChild("motoName_Label").GetComponent<UILabel>().text = Config.motorModel.GetMotoName();
			title_Down.transform.FindChild("motoDesc_Label").GetComponent<UILabel>().text = Config.motorModel.GetDescription();
			title_Down.transform.FindChild("SkillName_label").GetComponent<UILabel>().text = Config.motorModel.GetSkillName();
			title_Down.transform.FindChild("SkillDesc_Label").GetComponent<UILabel>().text = Config.motorModel.GetSkillDesc();
			locked.transform.FindChild("Label2").GetComponent<UILabel>().text = Config.motorModel.GetUnlockDesc();
		}

		// Each bar's width is 234 times stat over maximum, truncated to an int. For example,
		// limitSpeed 150 with maxSpeed 300 gives 117, and a stat equal to its maximum fills all
		// 234. The width tweens over time from its current value.
		TweenWidth.Begin(title_Down.transform.FindChild("Speed_ProgressBar").FindChild("Foreground").GetComponent<UIWidget>(), time, (int)(234 * limitSpeed / Config.maxSpeed));
		TweenWidth.Begin(title_Down.transform.FindChild("Acc_ProgressBar").FindChild("Foreground").GetComponent<UIWidget>(), time, (int)(234 * acceleration / Config.maxAcceleration));
		TweenWidth.Begin(title_Down.transform.FindChild("Tank_ProgressBar").FindChild("Foreground").GetComponent<UIWidget>(), time, (int)(234 * tank / Config.maxTank));
		TweenWidth.Begin(title_Down.transform.FindChild("Durable_ProgressBar").FindChild("Foreground").GetComponent<UIWidget>(), time, (int)(234 * life / Config.maxLife));
	}
}
