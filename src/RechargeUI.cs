/*
 * Runs a shop screen with five gold and five diamond packages built from
 * GameStatus.GetRechargeInfo. Whenever Config.recharge_enter is set, Update refills the title and
 * buttons, and gift amounts differ before and after the first recharge. A tap stores the package
 * position in index and asks the current Android activity to start a purchase. CoinsResult or
 * JewelsResult later reads that same index to credit currency, refresh visible totals and close
 * the pay dialog. The dialog helpers share loadBool, which animates the dotted label, and
 * Config.payDialogShow, which blocks taps.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RechargeUI : MonoBehaviour
{
	public GameObject title_scene;
	public GameObject play_left_scene;
	
	public GameObject recharge_Title;
	public GameObject pay_dialog;
	
	public GameObject[] GoldButton;
	public GameObject[] DiamondButton;
		
	/// <summary>
	/// Fetched once and reused. Positions 0 to 4 are gold packages and 5 to 9 are diamond packages,
	/// so the list must hold at least ten entries.
	/// </summary>
	private List<RechargeModel> rechargeList;
	
	/// <summary>
	/// Position of the last tapped package. The result callbacks read it, so it must still hold the
	/// tapped position when a result arrives.
	/// </summary>
	private int index = 0;
	private string[] load = {".","..","...","...."};
	/// <summary>
	/// While true, Update shows Load_Label and cycles its dots every 0.25 s.
	/// </summary>
	private bool loadBool = false;
	private float loadTime;
	private int num;
	
	private bool dataLoad;
	private float initTime;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// 重新载入商店信息
		if (Config.recharge_enter) {
			// The list is fetched only when it is absent or empty, so later entries reuse the
			// first result.
			if (rechargeList == null || rechargeList.Count == 0) {
				rechargeList = GameStatus.GetRechargeInfo (DataManger.GetInstance ());
			}
			
			
			// 充值界面标题&红色框内容
			if (!GameStatus.GetFirstRechargeStatus ()) {
				recharge_Title.transform.GetComponent<UISprite> ().spriteName = "recharge_title_bg";
				recharge_Title.transform.FindChild ("First_Label1").gameObject.SetActive (true);
				recharge_Title.transform.FindChild ("First_Label1").GetComponent<UILabel> ().text = StringConfig.Recharge_Title_Label1;
				recharge_Title.transform.FindChild ("First_Label2").gameObject.SetActive (true);
				recharge_Title.transform.FindChild ("First_Label2").GetComponent<UILabel> ().text = StringConfig.Recharge_Title_Label2;
				recharge_Title.transform.FindChild ("First_Label3").gameObject.SetActive (false);
			} else {
				recharge_Title.transform.GetComponent<UISprite> ().spriteName = "blacklist_title_top";
				recharge_Title.transform.FindChild ("First_Label1").gameObject.SetActive (false);
				recharge_Title.transform.FindChild ("First_Label2").gameObject.SetActive (false);
				recharge_Title.transform.FindChild ("First_Label3").gameObject.SetActive (true);
				recharge_Title.transform.FindChild ("First_Label3").GetComponent<UILabel> ().text = StringConfig.Recharge_Title_Label3;
			}
			
			
			
			// 金币类型
			initGold (GoldButton [0], rechargeList [0], 0);
			initGold (GoldButton [1], rechargeList [1], 1);
			initGold (GoldButton [2], rechargeList [2], 2);
			initGold (GoldButton [3], rechargeList [3], 3);
			initGold (GoldButton [4], rechargeList [4], 4);
			
			// 钻石类型
			initDiamond (DiamondButton [0], rechargeList [5], 0);
			initDiamond (DiamondButton [1], rechargeList [6], 1);
			initDiamond (DiamondButton [2], rechargeList [7], 2);
			initDiamond (DiamondButton [3], rechargeList [8], 3);
			initDiamond (DiamondButton [4], rechargeList [9], 4);
			
			// Cleared so the refill runs once. The result callbacks and the dialog-closing methods
			// set it again to refresh the labels.
			Config.recharge_enter = false;
		}
		
		// Checked every frame, so Load_Label appears or disappears as soon as loadBool changes.
		if (loadBool) {
			pay_dialog.transform.FindChild ("Load_Label").gameObject.SetActive (true);
			if (Time.time - loadTime > 0.25) {
				pay_dialog.transform.FindChild ("Load_Label").GetComponent<UILabel> ().text = load [num];
				num++;
				if (num >= 4) {
					num = 0;
				}
				
				loadTime = Time.time;
			}
		} else {
			pay_dialog.transform.FindChild ("Load_Label").gameObject.SetActive (false);
		}
	}
	
	/// <summary>
	/// Before the first recharge, the gift label repeats the base coin amount. After it, the label
	/// shows gift_coins times the slot's percentage, truncated by the int cast; for example, 150
	/// times 0.5 shows 75. The price reads rmb with 元 when the language is "cn", otherwise a dollar
	/// amount.
	/// </summary>
	private void initGold (GameObject gold, RechargeModel recharge, int i)
	{
		gold.transform.FindChild ("Label").GetComponent<UILabel> ().text = recharge.coins.ToString ();
		gold.transform.FindChild ("RedSprite").FindChild ("Gift_Label").GetComponent<UILabel> ().text = StringConfig.Recharge_Gift_Label;
		
		if (!GameStatus.GetFirstRechargeStatus ()) {
			gold.transform.FindChild ("RedSprite").FindChild ("GiftNum_Label").GetComponent<UILabel> ().text = recharge.coins.ToString ();
		} else {
			gold.transform.FindChild ("RedSprite").FindChild ("GiftNum_Label").GetComponent<UILabel> ().text = ((int)(recharge.gift_coins * Config.rechargeCoinsPercentage [i])).ToString ();
		}
		
		if (Config.language.Equals ("cn")) {
			gold.transform.FindChild ("Money_Label").GetComponent<UILabel> ().text = recharge.rmb + "元";
		} else {
			gold.transform.FindChild ("Money_Label").GetComponent<UILabel> ().text = "$ " + recharge.dollar;
		}
	}
	
	/// <summary>
	/// Same layout as initGold for diamonds, using jewel and gift_jewel; the dollar text here has
	/// no space after $.
	/// </summary>
	private void initDiamond (GameObject diamond, RechargeModel recharge, int i)
	{
		diamond.transform.FindChild ("Label").GetComponent<UILabel> ().text = recharge.jewel.ToString ();
		diamond.transform.FindChild ("RedSprite").FindChild ("Gift_Label").GetComponent<UILabel> ().text = StringConfig.Recharge_Gift_Label;
		
		if (!GameStatus.GetFirstRechargeStatus ()) {
			diamond.transform.FindChild ("RedSprite").FindChild ("GiftNum_Label").GetComponent<UILabel> ().text = recharge.jewel.ToString ();
		} else {
			diamond.transform.FindChild ("RedSprite").FindChild ("GiftNum_Label").GetComponent<UILabel> ().text = ((int)(recharge.gift_jewel * Config.rechargeCoinsPercentage [i])).ToString ();
		}

		if (Config.language.Equals ("cn")) {
			diamond.transform.FindChild ("Money_Label").GetComponent<UILabel> ().text = recharge.rmb + "元";
		} else {
			diamond.transform.FindChild ("Money_Label").GetComponent<UILabel> ().text = "$" + recharge.dollar;
		}
	}
	
	/// <summary>
	/// Maps each button to its list position, saves it in index and starts a purchase with that
	/// entry's id. Taps are ignored while Config.payDialogShow is set, which the ranking name
	/// dialog also sets.
	/// </summary>
	private void UIActive (GameObject obj)
	{
		//当支付弹窗存在时不执行按钮反应
		if (Config.payDialogShow) {
			return;
		}
		
		switch (obj.name) {
		
		case "Gold1_Button":
			index = 0;
			PayPurchase (index, rechargeList [index].id);
			break;
		
		case "Gold2_Button":
			index = 1;
			PayPurchase (index, rechargeList [index].id);
			break;
		
		case "Gold3_Button":
			index = 2;
			PayPurchase (index, rechargeList [index].id);
			break;
		
		case "Gold4_Button":
			index = 3;
			PayPurchase (index, rechargeList [index].id);
			break;
		
		case "Gold5_Button":
			index = 4;
			PayPurchase (index, rechargeList [index].id);
			break;
		
		case "Diamond1_Button":
			index = 5;
			PayPurchase (index, rechargeList [index].id);
			break;
		
		case "Diamond2_Button":
			index = 6;
			PayPurchase (index, rechargeList [index].id);
			break;
		
		case "Diamond3_Button":
			index = 7;
			PayPurchase (index, rechargeList [index].id);
			break;
		
		case "Diamond4_Button":
			index = 8;
			PayPurchase (index, rechargeList [index].id);
			break;
		
		case "Diamond5_Button":
			index = 9;
			PayPurchase (index, rechargeList [index].id);
			break;
		}
	}
	
	/**
	 * 购买金币回调
	 */
	public void CoinsResult (string result)
	{
		if (result != null) {
			int coins = rechargeList [index].coins;
			int giftCoins = rechargeList [index].gift_coins;
			
			if (GameStatus.GetFirstRechargeStatus ()) {
				GameStatus.ChangeCurrentGold ((int)(coins + (giftCoins * Config.rechargeCoinsPercentage [index%5])), true);
			} else {
				GameStatus.ChangeCurrentGold (coins + giftCoins, true);
				GameStatus.FirstRechargeComplete ();
			}
			
			// The title HUD is refreshed when it is assigned; the in-play HUD is refreshed only
			// when no title HUD is assigned.
			if (title_scene != null) {
				title_scene.transform.FindChild ("Gold").FindChild ("Label").GetComponent<UILabel> ().text = GameStatus.GetTotalGold ().ToString ();
				title_scene.transform.FindChild ("Diamond").FindChild ("Label").GetComponent<UILabel> ().text = GameStatus.GetTotalJewel ().ToString ();
			} else if (play_left_scene != null) {
				play_left_scene.transform.FindChild ("Gold_Label").GetComponent<UILabel> ().text = GameStatus.GetTotalGold ().ToString ();
				play_left_scene.transform.FindChild ("Diamond_Label").GetComponent<UILabel> ().text = GameStatus.GetTotalJewel ().ToString ();
			}
			
			pay_dialog.SetActive (false);
			Config.payDialogShow = false;
			// Setting recharge_enter makes Update rebuild the buttons next frame, so the gift
			// labels switch to the post-first-recharge amounts.
			Config.recharge_enter = true;
		}
	}
	
	/**
	 * 购买钻石回调
	 */
	public void JewelsResult (string result)
	{
		if (result != null) {
			int jewels = rechargeList [index].jewel;
			int giftJewels = rechargeList [index].gift_jewel;
			
			if (GameStatus.GetFirstRechargeStatus ()) {
				GameStatus.ChangeCurrentJewel ((int)(jewels + (giftJewels * Config.rechargeCoinsPercentage [index%5])), true);
			} else {
				GameStatus.ChangeCurrentJewel (jewels + giftJewels, true);
				GameStatus.FirstRechargeComplete ();
			}
			
			if (title_scene != null) {
				title_scene.transform.FindChild ("Gold").FindChild ("Label").GetComponent<UILabel> ().text = GameStatus.GetTotalGold ().ToString ();
				title_scene.transform.FindChild ("Diamond").FindChild ("Label").GetComponent<UILabel> ().text = GameStatus.GetTotalJewel ().ToString ();
			} else if (play_left_scene != null) {
				play_left_scene.transform.FindChild ("Gold_Label").GetComponent<UILabel> ().text = GameStatus.GetTotalGold ().ToString ();
				play_left_scene.transform.FindChild ("Diamond_Label").GetComponent<UILabel> ().text = GameStatus.GetTotalJewel ().ToString ();
			}
			
			pay_dialog.SetActive (false);
			Config.payDialogShow = false;
			Config.recharge_enter = true;
		}
	}
	
	/// <summary>
	/// The parameter index shadows the field, which UIActive sets before calling this.
	/// </summary>
	public void PayPurchase (int index, string purchaseId)
	{
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		
		jo.Call ("StorePurchase", index, purchaseId);
	}
	
	/// <summary>
	/// Passes the callback name "Recharge_CallBack" with price and flag, then opens the waiting
	/// dialog, which blocks further taps.
	/// </summary>
	public void PayPurchaseFor360 (string price, string flag)
	{
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		
		jo.Call ("payFor360", "Recharge_CallBack", price, flag);
		
		dialog_wait ();
	}
	
	/// <summary>
	/// Closes the dialog without setting recharge_enter, so the buttons are not rebuilt.
	/// </summary>
	public void PayPurchaseFor360Cannel ()
	{
		pay_dialog.SetActive (false);
		Config.payDialogShow = false;
	}
	
	/// <summary>
	/// Only forwards the three strings to the activity; no dialog is opened.
	/// </summary>
	public void PayPurchaseForAilPay (string price, string num, string index)
	{
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		
		jo.Call ("buyCoinsForAlipay", price, num, index);	
	}
	
	/// <summary>
	/// Forwards price and index to the activity, likewise without a dialog.
	/// </summary>
	public void PayPurchaseForBaidu (string price,string index)
	{
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		
		jo.Call ("startPay", price, index);		
		
	}
	
	/// <summary>
	/// Shows the dialog with the buy text and starts the dots. Back_Button is hidden while waiting;
	/// waitCloseDialog shows it again only in GamePlayMode.
	/// </summary>
	private void dialog_wait ()
	{
		Config.payDialogShow = true;
		pay_dialog.SetActive (true);
		if (pay_dialog.transform.FindChild ("Back_Button") != null) {
			pay_dialog.transform.FindChild ("Back_Button").gameObject.SetActive (false);
		}
		
		if (Config.language.Equals ("en")) {
			pay_dialog.transform.FindChild ("Label").GetComponent<UILabel> ().fontSize = 20;
		}
		
		pay_dialog.transform.FindChild ("Label").GetComponent<UILabel> ().text = StringConfig.GamePlay_PayDialog_Buy;
		loadBool = true;
	}
	
	/// <summary>
	/// Same as dialog_wait but with the load-data text.
	/// </summary>
	private void dialog_load_data ()
	{
		Config.payDialogShow = true;
		pay_dialog.SetActive (true);
		if (pay_dialog.transform.FindChild ("Back_Button") != null) {
			pay_dialog.transform.FindChild ("Back_Button").gameObject.SetActive (false);
		}
		
		if (Config.language.Equals ("en")) {
			pay_dialog.transform.FindChild ("Label").GetComponent<UILabel> ().fontSize = 20;
		}
		
		pay_dialog.transform.FindChild ("Label").GetComponent<UILabel> ().text = StringConfig.GamePlay_PayDialog_LoadData;
		loadBool = true;
	}
	
	/// <summary>
	/// Shows the network text without starting the dots, then closes after the usual delay.
	/// </summary>
	private void dialog_OpenNetWork ()
	{
		Config.payDialogShow = true;
		pay_dialog.SetActive (true);
		pay_dialog.transform.FindChild ("Label").GetComponent<UILabel> ().text = StringConfig.GamePlay_PayDialog_Network;

		StartCoroutine (waitCloseDialog ());
	}
	
	/// <summary>
	/// Stops the dots and shows the success text before the timed close.
	/// </summary>
	private void dialog_PaySuccess ()
	{
		loadBool = false;
		pay_dialog.transform.FindChild ("Label").GetComponent<UILabel> ().text = StringConfig.GamePlay_PayDialog_Success;
		
		StartCoroutine (waitCloseDialog ());
	}
	
	private void dialog_PayFailed (string failed)
	{
		loadBool = false;
		pay_dialog.transform.FindChild ("Label").GetComponent<UILabel> ().text = failed;
		
		StartCoroutine (waitCloseDialog ());
	}
	
	/// <summary>
	/// Closes the dialog after two seconds, clears the tap block and requests a button rebuild;
	/// close_PayDialog takes the same steps at once.
	/// </summary>
	IEnumerator waitCloseDialog ()
	{
		if (Config.currentMode == SceneMode.GamePlayMode && pay_dialog.transform.FindChild ("Back_Button") != null) {
			pay_dialog.transform.FindChild ("Back_Button").gameObject.SetActive (true);
		}
		
		yield return new WaitForSeconds (2f);
		
		pay_dialog.SetActive (false);
		Config.payDialogShow = false;
		Config.recharge_enter = true;
	}
	
	private void close_PayDialog ()
	{
		pay_dialog.SetActive (false);
		Config.payDialogShow = false;
		Config.recharge_enter = true;
	}
	
}
