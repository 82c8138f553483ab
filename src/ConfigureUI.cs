/*
 * Drives the pre-race configure screen: a track picker with lock and unlock handling, the current
 * bike's name and showcase model, five item shop cards with a quantity-and-price purchase dialog,
 * and a recharge panel. Update does its work only while Config.currentMode is ConfigureMode; the
 * `enter` flag makes it rebuild every label, item card and the map once per visit before it plays
 * the entry tweens. Button presses arrive in UIActive by GameObject name and change the saved
 * progress in GameStatus. Panel switches go through UIStatusChange, which tweens panels out and
 * then in after the shared `time` delay. The map description is revealed one character at a time
 * by TypewriterEffect.
 */
using UnityEngine;
using System.Collections;

public class ConfigureUI : MonoBehaviour
{

	/// <summary>
	/// True until the screen has been filled for the current visit. The Back and Garage cases set
	/// it again so the next visit reloads everything.
	/// </summary>
	private bool enter = true;
	/// <summary>
	/// Index of the track being browsed. It can point at a locked track, while GameStatus keeps the
	/// last unlocked selection.
	/// </summary>
	private int sceneNum;
	/// <summary>
	/// Length in seconds of every tween and of the waits in waitAnim and waitSceneAnim, so panels
	/// swap exactly when the previous tween ends.
	/// </summary>
	private float time = 0.5f;
	/// <summary>
	/// Number of description characters already shown by TypewriterEffect. Setting it to 0 restarts
	/// the typing.
	/// </summary>
	private int mOffset = 0;
	/// <summary>
	/// Full description being typed. The label itself holds only the visible prefix, so the whole
	/// text must be kept here.
	/// </summary>
	private string mText = string.Empty;
	/// <summary>
	/// Typing speed. Update sets it to 10 for "cn" and 30 for "en"; any other language keeps the
	/// previous value.
	/// </summary>
	private int charsPerSecond = 10;
	/// <summary>
	/// RealTime timestamp before which the next character must not appear.
	/// </summary>
	private float mNextChar = 0f;

	/// <summary>
	/// Key of the item chosen in the shop ("daodan", "citie", "wudi", "danqi", "libao"). It is both
	/// the dialog sprite name and the selector in every price switch.
	/// </summary>
	private string prop_name;
	/// <summary>
	/// Item data cached on entry. The purchase dialog reads item_price from these, so they must be
	/// loaded before any Buy button is pressed.
	/// </summary>
	private ItemModel aimModel,magneticModel,phantomModel,n2oModel,giftModel;

	public GameObject windowsCenter;
	public GameObject title_scene;
	public GameObject cunfigure_scene;
	public GameObject chooseCar_scene;
	public GameObject props;
	public GameObject back;
	public GameObject map;
	public GameObject motoName_Label;
	public GameObject start_Button;
	public GameObject garage_Button;
	public GameObject recharge_scene;
	public GameObject dialog;
	public GameObject dialog_scene;
	public GameObject showcase;

	/// <summary>
	/// Set while the quantity field has focus; Update uses it to notice the moment focus leaves.
	/// </summary>
	private bool inputSelected = false;

	void Start ()
	{
	}
	
	/// <summary>
	/// Per-frame work in configure mode: reprice after typed quantity edits, refill the screen once
	/// per visit, and advance the map description typing.
	/// </summary>
	void Update ()
	{
		if (Config.currentMode == SceneMode.ConfigureMode) {

			if (dialog_scene.activeSelf) {

				// The first check records that editing began. The second fires once, on the frame
				// focus is lost, so the price is recomputed only after a typed edit ends.
				if (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().isSelected) {
					inputSelected = true;
				}

				if (!dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().isSelected && inputSelected) {

					// Price is unit price times typed quantity; for example item_price 200 and
					// quantity 3 show 600.
					switch (prop_name) {
					case "daodan":
						dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text = (aimModel.item_price * int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value)).ToString ();
						break;
					case "citie":
						dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text = (magneticModel.item_price * int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value)).ToString ();
						break;
					case "wudi":
						dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text = (phantomModel.item_price * int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value)).ToString ();
						break;
					case "danqi":
						dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text = (n2oModel.item_price * int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value)).ToString ();
						break;
					case "libao":
						dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text = (giftModel.item_price * int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value)).ToString ();
						break;
					}

					// Red marks a total the player cannot afford. Dialog_Buy_Button repeats this
					// same test before charging.
					if (int.Parse (dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text) > GameStatus.GetTotalGold ()) {
						dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().color = Color.red;
					} else {
						dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().color = Color.white;
					}

					inputSelected = false;
				}
			}

			// One-time refill for this visit. It runs after currency, item counts or the selected
			// bike may have changed elsewhere.
			if (enter) {
				if (Config.language.Equals ("cn")) {
					charsPerSecond = 10;
				} else if (Config.language.Equals ("en")) {
					charsPerSecond = 30;
				}

				title_scene.transform.FindChild ("Bounty").FindChild ("Label").GetComponent<UILabel> ().text = GameStatus.GetTotalReward ().ToString ();
				title_scene.transform.FindChild ("Gold").FindChild ("Label").GetComponent<UILabel> ().text = GameStatus.GetTotalGold ().ToString ();
				title_scene.transform.FindChild ("Diamond").FindChild ("Label").GetComponent<UILabel> ().text = GameStatus.GetTotalJewel ().ToString ();
				garage_Button.transform.FindChild ("Label").GetComponent<UILabel> ().text = StringConfig.Configure_Garage;
				start_Button.transform.FindChild ("Label").GetComponent<UILabel> ().text = StringConfig.Configure_StartGame;
				
				// Loads the selected bike's data into the shared Config.motorModel, then shows its
				// Chinese or default name.
				Config.motorModel = DataManger.GetInstance ().LoadMotoData (GameStatus.GetCurrentMoto ().ToString ());
				if (Config.language.Equals ("cn")) {
					motoName_Label.transform.GetComponent<UILabel> ().text = Config.motorModel.GetMotoCNName ();
				} else {
					motoName_Label.transform.GetComponent<UILabel> ().text = Config.motorModel.GetMotoName ();
				}

				// Restarts the description typing for the newly shown track, whose text the typewriter
				// takes from the label that initMap fills.
				mOffset = 0;
				mText = string.Empty;

				// Browsing starts from the saved track, and initMap fills the map panel and the
				// description label that the typewriter will read.
				sceneNum = GameStatus.GetCurrentScene ();		
				initMap ();

				// Each card gets its owned count from GameStatus, then price, name and description
				// from the item data. The child names "xitieshi" and "yinshen" belong to the
				// "citie" and "wudi" keys.
				aimModel = DataManger.GetInstance ().GetItemData (ItemType.Aim);
				props.transform.FindChild ("Configure_Props_Bg").FindChild ("daodan").FindChild ("Props_Box").FindChild ("Label").GetComponent<UILabel> ().text = GameStatus.GetItemNum (ItemType.Aim).ToString ();
				initProps (aimModel, props.transform.FindChild ("Configure_Props_Bg").FindChild ("daodan"), props.transform.FindChild ("Configure_Props_Bg").FindChild ("daodan").FindChild ("Buy_Button1"));
				magneticModel = DataManger.GetInstance ().GetItemData (ItemType.Magnetic);
				props.transform.FindChild ("Configure_Props_Bg").FindChild ("xitieshi").FindChild ("Props_Box").FindChild ("Label").GetComponent<UILabel> ().text = GameStatus.GetItemNum (ItemType.Magnetic).ToString ();
				initProps (magneticModel, props.transform.FindChild ("Configure_Props_Bg").FindChild ("xitieshi"), props.transform.FindChild ("Configure_Props_Bg").FindChild ("xitieshi").FindChild ("Buy_Button2"));
				phantomModel = DataManger.GetInstance ().GetItemData (ItemType.Phantom);
				props.transform.FindChild ("Configure_Props_Bg").FindChild ("yinshen").FindChild ("Props_Box").FindChild ("Label").GetComponent<UILabel> ().text = GameStatus.GetItemNum (ItemType.Phantom).ToString ();
				initProps (phantomModel, props.transform.FindChild ("Configure_Props_Bg").FindChild ("yinshen"), props.transform.FindChild ("Configure_Props_Bg").FindChild ("yinshen").FindChild ("Buy_Button3"));
				n2oModel = DataManger.GetInstance ().GetItemData (ItemType.N2o);
				props.transform.FindChild ("Configure_Props_Bg").FindChild ("danqi").FindChild ("Props_Box").FindChild ("Label").GetComponent<UILabel> ().text = GameStatus.GetItemNum (ItemType.N2o).ToString ();
				initProps (n2oModel, props.transform.FindChild ("Configure_Props_Bg").FindChild ("danqi"), props.transform.FindChild ("Configure_Props_Bg").FindChild ("danqi").FindChild ("Buy_Button4"));
				giftModel = DataManger.GetInstance ().GetItemData (ItemType.Gift);
				props.transform.FindChild ("Configure_Props_Bg").FindChild ("libao").FindChild ("Props_Box").FindChild ("Label").GetComponent<UILabel> ().text = GameStatus.GetItemNum (ItemType.Gift).ToString ();
				initProps (giftModel, props.transform.FindChild ("Configure_Props_Bg").FindChild ("libao"), props.transform.FindChild ("Configure_Props_Bg").FindChild ("libao").FindChild ("Buy_Button5"));

				// Hides all eight showcase models first, so only the current bike's model stays
				// visible.
				showcase.transform.FindChild ("zhuantai").FindChild ("M_00").gameObject.SetActive (false);
				showcase.transform.FindChild ("zhuantai").FindChild ("M_01").gameObject.SetActive (false);
				showcase.transform.FindChild ("zhuantai").FindChild ("M_02").gameObject.SetActive (false);
				showcase.transform.FindChild ("zhuantai").FindChild ("M_03").gameObject.SetActive (false);
				showcase.transform.FindChild ("zhuantai").FindChild ("M_04").gameObject.SetActive (false);
				showcase.transform.FindChild ("zhuantai").FindChild ("M_05").gameObject.SetActive (false);
				showcase.transform.FindChild ("zhuantai").FindChild ("M_06").gameObject.SetActive (false);
				showcase.transform.FindChild ("zhuantai").FindChild ("M_07").gameObject.SetActive (false);
				
				// Bike ids 1 to 8 map to models M_00 to M_07; for example bike 3 shows M_02. Any
				// other id leaves every model hidden.
				switch (GameStatus.GetCurrentMoto ()) {
				case 1:
					showcase.transform.FindChild ("zhuantai").FindChild ("M_00").gameObject.SetActive (true);
					break;
				case 2:
					showcase.transform.FindChild ("zhuantai").FindChild ("M_01").gameObject.SetActive (true);
					break;
				case 3:
					showcase.transform.FindChild ("zhuantai").FindChild ("M_02").gameObject.SetActive (true);
					break;
				case 4:
					showcase.transform.FindChild ("zhuantai").FindChild ("M_03").gameObject.SetActive (true);
					break;
				case 5:
					showcase.transform.FindChild ("zhuantai").FindChild ("M_04").gameObject.SetActive (true);
					break;
				case 6:
					showcase.transform.FindChild ("zhuantai").FindChild ("M_05").gameObject.SetActive (true);
					break;
				case 7:
					showcase.transform.FindChild ("zhuantai").FindChild ("M_06").gameObject.SetActive (true);
					break;
				case 8:
					showcase.transform.FindChild ("zhuantai").FindChild ("M_07").gameObject.SetActive (true);
					break;
				}
				// Entry tweens start only after all content is set. Clearing `enter` keeps this
				// block from running again on later frames.
				enterAnim ();
				enter = false;
			}

			// Typing continues only while the description label is active.
			if (map.transform.FindChild ("MapDesc_Label").gameObject.activeSelf) {
				TypewriterEffect (map.transform.FindChild ("MapDesc_Label").GetComponent<UILabel> ());
			}
		}
	}
	
	/// <summary>
	/// Redraws the map panel for sceneNum: arrow visibility, preview sprite, localized name and
	/// description, and the lock overlay with its unlock requirements.
	/// </summary>
	void initMap ()
	{
		// The left arrow is hidden at the first track (index 0). The right arrow is hidden when
		// sceneNum equals LoadSceneAmount.
		if (sceneNum == 0) {
			map.transform.FindChild ("Map_Left_Button").gameObject.SetActive (false);
		} else {
			map.transform.FindChild ("Map_Left_Button").gameObject.SetActive (true);
		}

		if (sceneNum == DataManger.GetInstance ().LoadSceneAmount ()) {
			map.transform.FindChild ("Map_Right_Button").gameObject.SetActive (false);
		} else {
			map.transform.FindChild ("Map_Right_Button").gameObject.SetActive (true);
		}

		// Sprite names are 1-based, so track 0 uses "small_map1".
		map.transform.FindChild ("Map_Box").FindChild ("Map_Bg").GetComponent<UISprite> ().spriteName = "small_map" + (sceneNum + 1).ToString ();		
		SceneModel model = DataManger.GetInstance ().GetSceneData (sceneNum.ToString ());
		
		if (Config.language.Equals ("cn")) {
			map.transform.FindChild ("MapName_Label").GetComponent<UILabel> ().text = model.scene_cnName;
			map.transform.FindChild ("MapDesc_Label").GetComponent<UILabel> ().text = model.scene_cnDesc;
		} else {
			map.transform.FindChild ("MapName_Label").GetComponent<UILabel> ().text = model.scene_name;
			map.transform.FindChild ("MapDesc_Label").GetComponent<UILabel> ().text = model.scene_desc;
		}

		// For an unlocked track the overlay, unlock button and requirement box are hidden.
		// Otherwise they are shown with localized text.
		if (GameStatus.GetCurrentSceneStatus (sceneNum)) {
			map.transform.FindChild ("Map_Box").FindChild ("Map_Lock_Bg").gameObject.SetActive (false);
			map.transform.FindChild ("UnLock_Button").gameObject.SetActive (false);
			map.transform.FindChild ("UnLock_Desc").gameObject.SetActive (false);
		} else {
			map.transform.FindChild ("Map_Box").FindChild ("Map_Lock_Bg").gameObject.SetActive (true);
			map.transform.FindChild ("UnLock_Button").gameObject.SetActive (true);
			map.transform.FindChild ("UnLock_Button").FindChild ("Label").GetComponent<UILabel> ().text = StringConfig.Configure_Map_LockLabel;
			map.transform.FindChild ("UnLock_Desc").gameObject.SetActive (true);		
			map.transform.FindChild ("UnLock_Desc").FindChild ("Label").GetComponent<UILabel> ().text = StringConfig.Configure_Map_LockRequireLabel;
			// A requirement of 0 hides its row, so only the currencies actually needed are listed.
			if (model.unlockGold == 0) {
				map.transform.FindChild ("UnLock_Desc").FindChild ("Gold").gameObject.SetActive (false);
			} else {
				map.transform.FindChild ("UnLock_Desc").FindChild ("Gold").gameObject.SetActive (true);
				map.transform.FindChild ("UnLock_Desc").FindChild ("Gold").FindChild ("Label").GetComponent<UILabel> ().text = model.unlockGold.ToString ();
			}
			if (model.unlockReward == 0) {
				map.transform.FindChild ("UnLock_Desc").FindChild ("Bounty").gameObject.SetActive (false);
			} else {
				map.transform.FindChild ("UnLock_Desc").FindChild ("Bounty").gameObject.SetActive (true);
				map.transform.FindChild ("UnLock_Desc").FindChild ("Bounty").FindChild ("Label").GetComponent<UILabel> ().text = model.unlockReward.ToString ();
			}
		}
	}

	/// <summary>
	/// Fills one shop card. `transform` is the card root and shadows the component's own transform
	/// inside this method; `button` is the card's buy button.
	/// </summary>
	void initProps (ItemModel itemModel, Transform transform, Transform button)
	{
		button.FindChild ("Label").GetComponent<UILabel> ().text = StringConfig.Configure_Props_Buy;				
		transform.FindChild ("Props_Gold_Bg").FindChild ("Label").GetComponent<UILabel> ().text = itemModel.item_price.ToString ();
		if (Config.language.Equals ("cn")) {
			transform.FindChild ("Name_Label").GetComponent<UILabel> ().text = itemModel.item_cnName;
			transform.FindChild ("Desc_Label").GetComponent<UILabel> ().text = itemModel.item_cnDesc;
		} else {
			transform.FindChild ("Name_Label").GetComponent<UILabel> ().text = itemModel.item_name;
			transform.FindChild ("Desc_Label").GetComponent<UILabel> ().text = itemModel.item_desc;
		}
	}
	
	/// <summary>
	/// Click handler for this screen; it receives the pressed button and dispatches on its name. It
	/// does nothing while a payment dialog is shown or when another mode is active.
	/// </summary>
	void UIActive (GameObject menuButton)
	{
		if (Config.payDialogShow) {
			return;
		}
		
		if (Config.currentMode == SceneMode.ConfigureMode) {
			switch (menuButton.name) {
			case "Back_Button":
				// Slides the back button up to y 475, out of the y 370 position that enterAnim
				// gives it, and returns to the home page with the map panel restored.
				TweenPosition.Begin (back, time, new Vector3 (-590f, 475f, 0));
				UIStatusChange (true, false, false);
				outAnim ();
				// Re-arms the one-time refill so returning to this screen shows fresh data.
				enter = true;
				windowsCenter.SetActive (true);
				Config.currentMode = SceneMode.HomePageMode;
				break;
			case "Configure_Garage_Button":
				outAnim ();
				enter = true;
				chooseCar_scene.SetActive (true);
				Config.currentMode = SceneMode.ChooseCarMode;
				break;
			case "Map_Left_Button":
				// The arrows only move sceneNum. The saved track changes only when the newly
				// browsed track is unlocked, so browsing locked tracks keeps the last playable
				// choice.
				sceneNum--;
				map.transform.FindChild ("Map_Box").FindChild ("Map_Bg").GetComponent<UISprite> ().spriteName = "small_map" + (sceneNum + 1).ToString ();
				mOffset = 0;

				if (GameStatus.GetCurrentSceneStatus (sceneNum)) {
					GameStatus.SetCurrentScene (sceneNum);
				}
				
				initMap ();
				// initMap has just put the new description in the label; copying it into mText
				// with mOffset at 0 restarts typing for the new track.
				mText = map.transform.FindChild ("MapDesc_Label").GetComponent<UILabel> ().text;
				break;
			case "Map_Right_Button":
				sceneNum++;
				map.transform.FindChild ("Map_Box").FindChild ("Map_Bg").GetComponent<UISprite> ().spriteName = "small_map" + (sceneNum + 1).ToString ();
				mOffset = 0;

				if (GameStatus.GetCurrentSceneStatus (sceneNum)) {
					GameStatus.SetCurrentScene (sceneNum);
				}
				
				initMap ();
				mText = map.transform.FindChild ("MapDesc_Label").GetComponent<UILabel> ().text;
				break;
			case "Configure_Go_Button":
				// Play is allowed only for an unlocked sceneNum. Otherwise a locked notice shows
				// for two seconds.
				if (GameStatus.GetCurrentSceneStatus (sceneNum)) {
					// Calls the method showAdmob on the current Android activity through
					// UnityPlayer.
					AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
					AndroidJavaObject obj_Activity = jc.GetStatic<AndroidJavaObject> ("currentActivity");
					obj_Activity.Call ("showAdmob");

					Application.LoadLevel ("Loading");
					// Uses the saved scene, which the arrow and unlock cases keep equal to
					// sceneNum whenever sceneNum is unlocked. Scenes 0 to 2 map to "Scene1" to
					// "Scene3" and to road indices 0 to 2.
					int currentScene = GameStatus.GetCurrentScene ();
					switch (currentScene) {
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
					Config.gameMode = GameMode.NormalMode.ToString ();
				} else {
					dialog.SetActive (true);
					dialog.transform.FindChild ("Label").GetComponent<UILabel> ().text = StringConfig.Dialog_Scene_Locked;
					StartCoroutine (waitDialog ());
				}
				break;
			case "Gold_Add_Button":
				UIStatusChange (false, true, false);
				break;
			case "Diamond_Add_Button":
				UIStatusChange (false, true, false);
				break;
			case "Rechargeback_Button":
				UIStatusChange (true, false, false);
				break;
			case "UnLock_Button":
				SceneModel model = DataManger.GetInstance ().GetSceneData (sceneNum.ToString ());
				// Both the bounty and gold totals must reach the requirement. Only the gold amount
				// is passed to ChangeCurrentGold; the bounty is compared and never deducted here.
				if (model.unlockReward <= GameStatus.GetTotalReward ()) {
					if (model.unlockGold <= GameStatus.GetTotalGold ()) {
						// After the gold change the track is unlocked and saved as current. The
						// overlay is hidden directly instead of calling initMap, and the title
						// gold label is refreshed from the new total.
						GameStatus.ChangeCurrentGold (model.unlockGold, false);
						GameStatus.UnLockScene (sceneNum);
						GameStatus.SetCurrentScene (sceneNum);

						map.transform.FindChild ("Map_Box").FindChild ("Map_Lock_Bg").gameObject.SetActive (false);
						map.transform.FindChild ("UnLock_Button").gameObject.SetActive (false);
						map.transform.FindChild ("UnLock_Desc").gameObject.SetActive (false);
						title_scene.transform.FindChild ("Gold").FindChild ("Label").GetComponent<UILabel> ().text = GameStatus.GetTotalGold ().ToString ();

						dialog.SetActive (true);
						dialog.transform.FindChild ("Label").GetComponent<UILabel> ().text = StringConfig.Dialog_UnLock_Success;
						StartCoroutine (waitDialog ());
					} else {
						// Too little gold opens the recharge panel next to the notice. Too little
						// bounty, in the else below, shows only the notice.
						UIStatusChange (false, true, false);
						dialog.SetActive (true);
						dialog.transform.FindChild ("Label").GetComponent<UILabel> ().text = StringConfig.Dialog_Balance_Gold;
						StartCoroutine (waitDialog ());
					}
				} else {
					dialog.SetActive (true);
					dialog.transform.FindChild ("Label").GetComponent<UILabel> ().text = StringConfig.Dialog_Balance_Bounty;
					StartCoroutine (waitDialog ());
				}
				break;
			// Each buy button records its item key and then opens the purchase dialog, which
			// prices using that key.
			case "Buy_Button1":
				prop_name = "daodan";
				UIStatusChange (false, false, true);
				break;
			case "Buy_Button2":
				prop_name = "citie";
				UIStatusChange (false, false, true);
				break;
			case "Buy_Button3":
				prop_name = "wudi";
				UIStatusChange (false, false, true);
				break;
			case "Buy_Button4":
				prop_name = "danqi";
				UIStatusChange (false, false, true);
				break;
			case "Buy_Button5":
				prop_name = "libao";
				UIStatusChange (false, false, true);
				break;
			case "Dialog_Left_Button":
				// The arrow buttons keep the quantity between 1 and 99 by refusing to step past
				// "1" or "99". Each step reprices the same way Update does.
				if (!dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value.Equals ("1")) {
					dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value = 
						(int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value) - 1).ToString ();
				}
				
				switch (prop_name) {
				case "daodan":
					dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text = 
						(aimModel.item_price * int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value)).ToString ();
					break;
				case "citie":
					dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text = 
						(magneticModel.item_price * int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value)).ToString ();
					break;
				case "wudi":
					dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text = 
						(phantomModel.item_price * int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value)).ToString ();
					break;
				case "danqi":
					dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text = 
						(n2oModel.item_price * int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value)).ToString ();
					break;
				case "libao":
					dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text = 
						(giftModel.item_price * int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value)).ToString ();
					break;
				}
				
				if (int.Parse (dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text) > GameStatus.GetTotalGold ()) {
					dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().color = Color.red;
				} else {
					dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().color = Color.white;
				}
				break;
			case "Dialog_Right_Button":
				// Stepping up stops at "99". The price for the new quantity is then recomputed and
				// colored by affordability.
				if (!dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value.Equals ("99")) {
					dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value = 
						(int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value) + 1).ToString ();
				}
				
				switch (prop_name) {
				case "daodan":
					dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text = 
						(aimModel.item_price * int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value)).ToString ();
					break;
				case "citie":
					dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text = 
						(magneticModel.item_price * int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value)).ToString ();
					break;
				case "wudi":
					dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text = 
						(phantomModel.item_price * int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value)).ToString ();
					break;
				case "danqi":
					dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text = 
						(n2oModel.item_price * int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value)).ToString ();
					break;
				case "libao":
					dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text = 
						(giftModel.item_price * int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value)).ToString ();
					break;
				}
				
				if (int.Parse (dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text) > GameStatus.GetTotalGold ()) {
					dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().color = Color.red;
				} else {
					dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().color = Color.white;
				}
				break;
			case "Dialog_Back_Button":
				UIStatusChange (true, false, false);
				break;
			case "Dialog_Buy_Button":
				// The charge is read back from the price label, so that label must match the
				// current quantity. Every path that changes the quantity reprices it first.
				if (int.Parse (dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text) <= GameStatus.GetTotalGold ()) {
					GameStatus.ChangeCurrentGold (int.Parse (dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text), false);
					title_scene.transform.FindChild ("Gold").FindChild ("Label").GetComponent<UILabel> ().text = GameStatus.GetTotalGold ().ToString ();
					switch (prop_name) {
					case "daodan":
						// The bought quantity is added to the owned count and the card's count
						// label is refreshed.
						GameStatus.AddItemNum (ItemType.Aim, int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value));
						props.transform.FindChild ("Configure_Props_Bg").FindChild ("daodan").FindChild ("Props_Box").FindChild ("Label").GetComponent<UILabel> ().text = GameStatus.GetItemNum (ItemType.Aim).ToString ();
						break;
					case "citie":
						GameStatus.AddItemNum (ItemType.Magnetic, int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value));
						props.transform.FindChild ("Configure_Props_Bg").FindChild ("xitieshi").FindChild ("Props_Box").FindChild ("Label").GetComponent<UILabel> ().text = GameStatus.GetItemNum (ItemType.Magnetic).ToString ();
						break;
					case "wudi":
						GameStatus.AddItemNum (ItemType.Phantom, int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value));
						props.transform.FindChild ("Configure_Props_Bg").FindChild ("yinshen").FindChild ("Props_Box").FindChild ("Label").GetComponent<UILabel> ().text = GameStatus.GetItemNum (ItemType.Phantom).ToString ();
						break;
					case "danqi":
						GameStatus.AddItemNum (ItemType.N2o, int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value));
						props.transform.FindChild ("Configure_Props_Bg").FindChild ("danqi").FindChild ("Props_Box").FindChild ("Label").GetComponent<UILabel> ().text = GameStatus.GetItemNum (ItemType.N2o).ToString ();
						break;
					case "libao":
						GameStatus.AddItemNum (ItemType.Gift, int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value));
						props.transform.FindChild ("Configure_Props_Bg").FindChild ("libao").FindChild ("Props_Box").FindChild ("Label").GetComponent<UILabel> ().text = GameStatus.GetItemNum (ItemType.Gift).ToString ();
						break;
					}
					// After a successful purchase the dialog closes and the map returns. If gold
					// is short, the recharge panel opens with a notice instead.
					UIStatusChange (true, false, false);
				} else {
					UIStatusChange (false, true, false);
					dialog.SetActive (true);
					dialog.transform.FindChild ("Label").GetComponent<UILabel> ().text = StringConfig.Dialog_Balance_Gold;
					StartCoroutine (waitDialog ());
				}
				break;
			}
		}
	}
	
	/// <summary>
	/// Turns the map, recharge and purchase dialog panels on or off in one call. A panel to show is
	/// only brought in if it is inactive, after `time` seconds through waitSceneAnim. A panel to
	/// hide tweens out now and is deactivated when the tween ends.
	/// </summary>
	void UIStatusChange (bool Map, bool Recharge, bool Dialog_Scene)
	{
		if (Map) {
			if (!map.activeSelf) {
				StartCoroutine (waitSceneAnim ("map"));
			}
		} else {
			// Off-screen map position; waitSceneAnim tweens it back to x -278.4.
			TweenPosition.Begin (map, time, new Vector3 (-1060f, 65.58f, 0));
			StartCoroutine (waitAnim (map));
		}

		if (Recharge) {
			if (!recharge_scene.activeSelf) {
				StartCoroutine (waitSceneAnim ("recharge"));
			}
		} else {
			// Clears the recharge flag and swings the panel from 350 to 250 degrees around Y while
			// sliding it off to x -850.
			Config.recharge_enter = false;
			TweenRotation.Begin (beforeRotation (recharge_scene, 0f, 350f, 0f), time, Quaternion.Euler (0f, 250f, 0f));
			TweenPosition.Begin (recharge_scene, time, new Vector3 (-850f, -57.23f, 0f));
			StartCoroutine (waitAnim (recharge_scene));
		}
		
		if (Dialog_Scene) {

			dialog_scene.transform.FindChild ("Dialog_Props_Num_Label").GetComponent<UILabel> ().text = StringConfig.PropsDialog_Num;
			dialog_scene.transform.FindChild ("Dialog_Props").GetComponent<UISprite> ().spriteName = prop_name;
			dialog_scene.transform.FindChild ("Dialog_Buy_Button").FindChild ("Label").GetComponent<UILabel> ().text = StringConfig.Configure_Props_Buy;
			// Each time the dialog opens it resets the quantity to 1 and shows the unit price as
			// the total.
			dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value = "1";
			switch (prop_name) {
			case "daodan":			
				dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text = 
					(aimModel.item_price * int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value)).ToString ();
				break;
			case "citie":			
				dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text = 
					(magneticModel.item_price * int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value)).ToString ();
				break;
			case "wudi":			
				dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text = 
					(phantomModel.item_price * int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value)).ToString ();
				break;
			case "danqi":			
				dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text = 
					(n2oModel.item_price * int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value)).ToString ();
				break;
			case "libao":			
				dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text = 
					(giftModel.item_price * int.Parse (dialog_scene.transform.FindChild ("Input").GetComponent<UIInput> ().value)).ToString ();
				break;
			}

			if (int.Parse (dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().text) > GameStatus.GetTotalGold ()) {
				dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().color = Color.red;
			} else {
				dialog_scene.transform.FindChild ("Dialog_Gold_Num").GetComponent<UILabel> ().color = Color.white;
			}

			// Scales in from zero; hiding scales it back to zero before deactivating it.
			if (!dialog_scene.activeSelf) {
				StartCoroutine (waitSceneAnim ("dialog_scene"));
			}
		} else {
			TweenScale.Begin (dialog_scene, time, new Vector3 (0, 0, 0));
			StartCoroutine (waitAnim (dialog_scene));
		}
	}
	
	/// <summary>
	/// Waits one tween length so a panel being hidden finishes before the requested one is
	/// activated and tweened in.
	/// </summary>
	IEnumerator waitSceneAnim (string scene)
	{
		yield return new WaitForSeconds (time);
		switch (scene) {
		case "map":
			map.SetActive (true);
			TweenPosition.Begin (map, time, new Vector3 (-278.4f, 65.58f, 0));
			break;
		case "recharge":
			// Sets the recharge flag before activating the panel, then turns it from 250 to 350
			// degrees while sliding it on-screen.
			Config.recharge_enter = true;
			recharge_scene.SetActive (true);	
			TweenRotation.Begin (beforeRotation (recharge_scene, 0f, 250f, 0f), time, Quaternion.Euler (0f, 350f, 0f));
			TweenPosition.Begin (recharge_scene, time, new Vector3 (-223.64f, -57.23f, 0f));		
			break;
		case "dialog_scene":
			dialog_scene.SetActive (true);
			TweenScale.Begin (dialog_scene, time, new Vector3 (1, 1, 1));
			break;
		}
	}
	
	/// <summary>
	/// Entry motion: fades the bike name and both buttons to full opacity. Props and map are first
	/// moved to their off-screen start positions so they always slide in from the same place.
	/// </summary>
	void enterAnim ()
	{
		TweenPosition.Begin (back, time, new Vector3 (-590, 370, 0));
		TweenColor.Begin (motoName_Label, time, new Color (1f, 1f, 1f, 1f));
		TweenColor.Begin (start_Button.transform.FindChild ("Background").gameObject, time, new Color (1f, 1f, 1f, 1f));
		TweenColor.Begin (start_Button.transform.FindChild ("Label").gameObject, time, new Color (1f, 1f, 1f, 1f));
		TweenColor.Begin (garage_Button, time, new Color (1f, 1f, 1f, 1f));
		TweenColor.Begin (garage_Button.transform.FindChild ("Label").gameObject, time, new Color (1f, 1f, 1f, 1f));		
		TweenPosition.Begin (beforePosition (props, 0f, -500, 0f), time, new Vector3 (0, -350f, 0f));
		TweenPosition.Begin (beforePosition (map, -1060f, 65.58f, 0f), time, new Vector3 (-278.4f, 65.58f, 0f));
	}
	
	/// <summary>
	/// Fades the same elements to zero alpha and moves props and map off-screen. The whole
	/// configure scene is then deactivated once the tweens finish.
	/// </summary>
	void outAnim ()
	{
		TweenColor.Begin (motoName_Label, time, new Color (1f, 1f, 1f, 0f));
		TweenColor.Begin (start_Button.transform.FindChild ("Background").gameObject, time, new Color (1f, 1f, 1f, 0f));
		TweenColor.Begin (start_Button.transform.FindChild ("Label").gameObject, time, new Color (1f, 1f, 1f, 0f));
		TweenColor.Begin (garage_Button, time, new Color (1f, 1f, 1f, 0f));
		TweenColor.Begin (garage_Button.transform.FindChild ("Label").gameObject, time, new Color (1f, 1f, 1f, 0f));		
		TweenPosition.Begin (props, time, new Vector3 (0f, -500f, 0f));
		TweenPosition.Begin (map, time, new Vector3 (-1060f, 65.58f, 0));
		StartCoroutine (waitAnim (cunfigure_scene));
	}

	/// <summary>
	/// Deactivates `obj` after one tween length; used to hide a panel once its exit tween is over.
	/// </summary>
	IEnumerator waitAnim (GameObject obj)
	{
		yield return new WaitForSeconds (time);
		obj.SetActive (false);
	}
	
	/// <summary>
	/// Hides the notice two seconds after it is shown.
	/// </summary>
	IEnumerator waitDialog ()
	{
		yield return new WaitForSeconds (2f);
		dialog.SetActive (false);
	}
	
	/// <summary>
	/// Sets the local position and returns the same object, so it can be passed directly as a tween
	/// target.
	/// </summary>
	GameObject beforePosition (GameObject oj, float x, float y, float z)
	{
		oj.transform.localPosition = new Vector3 (x, y, z);
		return oj;
	}
	
	/// <summary>
	/// Sets the local rotation from Euler angles and returns the object for use as a tween target.
	/// </summary>
	GameObject beforeRotation (GameObject oj, float x, float y, float z)
	{
		oj.transform.localRotation = Quaternion.Euler (x, y, z);
		return oj;
	}
	
	/// <summary>
	/// Called every frame. It reveals at most one more character of mText each time the delay has
	/// passed, and does nothing more once all characters are shown.
	/// </summary>
	void TypewriterEffect (UILabel mLabel)
	{
		// An empty mText means typing restarted, so the full text is captured from the label
		// before the label is cut to a prefix.
		if (mText.Equals (string.Empty)) {
			mText = mLabel.text;
		}

		// RealTime gives unscaled time, so a changed time scale does not change the typing speed.
		if (mOffset < mText.Length && mNextChar <= RealTime.time) {
			charsPerSecond = Mathf.Max (1, charsPerSecond);
			// The minimum of 1 prevents division by zero. At 10 chars/s each character waits 0.1
			// s, and at 30 chars/s about 0.033 s.
			float delay = 1f / charsPerSecond;
			char c = mText [mOffset];
			
			// After '.', '!', '?' or a newline the pause is four times longer, for example 0.4 s
			// at 10 chars/s.
			if (c == '.' || c == '\n' || c == '!' || c == '?')
				delay *= 4f;
			
			mNextChar = RealTime.time + delay;
			// Advances the offset and shows the prefix up to it; for "Go." the label shows "G",
			// then "Go", then "Go.".
			mLabel.text = mText.Substring (0, ++mOffset);
		}
	}
}
