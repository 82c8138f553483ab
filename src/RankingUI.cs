/*
 * Drives a two-mode ranking screen. It fetches the player's own record and a top list through
 * calls on the current Android activity, and shows an animated loading label until both answers
 * arrive. A load starts from Update when Config.ranking_enter is set, or from UIActive when the
 * mode tab changes; each load clears recordUser and recordTop5. GetUser and GetScore take a
 * message string, parse it with JsonParseRecord and set those flags. Once both flags are set,
 * Update fills the rows once, highlighting the player's row or showing a separate NoMe row.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;

public class RankingUI : MonoBehaviour
{
	public GameObject ranking_title;
	public GameObject ranking_Left;
	public GameObject ranking_Right;
	
	public GameObject loading;
	
	public GameObject rankList;
	public GameObject updateNameDialog;
	
	/// <summary>
	/// Duration in seconds of the name dialog's scale tween. It is also the delay waitAnim waits
	/// before hiding the dialog, which keeps the two in step.
	/// </summary>
	private float time = 0.5f;

	/// <summary>
	/// Frames of the loading animation; Update shows one every 0.25 s, cycling num through 0 to 3.
	/// </summary>
	private string[] load = {".","..","...","...."};
	private float loadTime;
	private int num;
	/// <summary>
	/// Mode sent with each request. "0" belongs to the left tab, where rows use the distance
	/// sprite; "1" belongs to the right tab.
	/// </summary>
	private string mode = "0";
	
	/// <summary>
	/// Set only after a successful parse in GetUser or GetScore. The list is built once both are
	/// true, and every new load clears both.
	/// </summary>
	private bool recordUser = false;
	private bool recordTop5 = false;
	
	/// <summary>
	/// Parsed records, each a table from property name to string value; only index 0 of listUser is
	/// read, as the player's own entry.
	/// </summary>
	private List<Hashtable> listUser;
	private List<Hashtable> listTop5;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// One-shot trigger set elsewhere. It is cleared at the end of this block, so the labels
		// and requests run once per entry.
		if (Config.ranking_enter) {
			// 初始化文字
			ranking_title.transform.FindChild ("Label").GetComponent<UILabel> ().text = StringConfig.Ranking_Title_Label;
			ranking_Left.transform.FindChild ("Label").GetComponent<UILabel> ().text = StringConfig.Ranking_Distance_Label;
			ranking_Right.transform.FindChild ("Label").GetComponent<UILabel> ().text = StringConfig.Ranking_Bounty_Label;
			
			// Restarting loadTime makes the first dot frame appear 0.25 s after entry.
			loadTime = Time.time;
			recordUser = false;
			recordTop5 = false;
			
			loading.SetActive (true);
			rankList.SetActive (false);
			
			// When offline, only a tip is shown and both flags stay false, so the loading
			// animation keeps running.
			if (GameStatus.NetWorkStatus ()) {
				AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
				AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			
				// The two requests are independent and their answers may arrive in either order,
				// because the list waits for both flags.
				jo.Call ("GetTop5", mode);
			
				AndroidJavaClass jc1 = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
				AndroidJavaObject jo1 = jc1.GetStatic<AndroidJavaObject> ("currentActivity");
			
				jo1.Call ("GetUser", mode);
			} else {
				AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
				AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			
				jo.Call ("ShowTip", StringConfig.Ranking_Network);
			}
			
			Config.ranking_enter = false;
		}
		
		// Checking loading.activeSelf makes the rows fill once per load: the first pass hides
		// loading, so later frames skip this block.
		if (recordUser && recordTop5) {
			if (loading.activeSelf) {
				loading.SetActive (false);
				rankList.SetActive (true);
				
				bool inTop5 = false;
				// 获取个人的信息
				string uplayerName = listUser [0] ["playerName"].ToString ();
				string urank = listUser [0] ["rank"].ToString ();
				string uscore = listUser [0] ["score"].ToString ();
				string uuseMoto = listUser [0] ["useMoto"].ToString ();
				
				// Record i-1 fills the row named Noi, for example record 0 fills No1. Rows beyond
				// listTop5.Count are not touched and keep earlier contents. Each row is reset to
				// white first, so a highlight from an earlier load does not linger.
				for (int i = 1; i <= listTop5.Count; i++) {
					rankList.transform.FindChild ("No" + i).GetComponent<UISprite> ().color = Color.white;
							
					if (mode.Equals ("0")) {
						rankList.transform.FindChild ("No" + i).FindChild ("Bounty").GetComponent<UISprite> ().spriteName = "distance";
					} else {
						rankList.transform.FindChild ("No" + i).FindChild ("Bounty").GetComponent<UISprite> ().spriteName = "icon_bounty";
					}
				
					string playerName = listTop5 [i - 1] ["playerName"].ToString ();
					rankList.transform.FindChild ("No" + i).FindChild ("Name").GetComponent<UILabel> ().text = playerName;
			
					string rank = listTop5 [i - 1] ["rank"].ToString ();
					rankList.transform.FindChild ("No" + i).FindChild ("Number").GetComponent<UILabel> ().text = rank;
			
					string score = listTop5 [i - 1] ["score"].ToString ();
					rankList.transform.FindChild ("No" + i).FindChild ("Score").GetComponent<UILabel> ().text = score;
			
					string useMoto = listTop5 [i - 1] ["useMoto"].ToString ();
					
					// Maps useMoto to a small sprite, but not in matching order: "8" gives
					// moto_small1, "3" gives moto_small7 and "2" gives moto_small6. Any other
					// value leaves the sprite as it was.
					switch (useMoto) {
					case "8":
						rankList.transform.FindChild ("No" + i).FindChild ("Moto").GetComponent<UISprite> ().spriteName = "moto_small1";
						break;
					
					case "7":
						rankList.transform.FindChild ("No" + i).FindChild ("Moto").GetComponent<UISprite> ().spriteName = "moto_small2";
						break;
					
					case "6":
						rankList.transform.FindChild ("No" + i).FindChild ("Moto").GetComponent<UISprite> ().spriteName = "moto_small3";
						break;
					
					case "5":
						rankList.transform.FindChild ("No" + i).FindChild ("Moto").GetComponent<UISprite> ().spriteName = "moto_small4";
						break;
					
					case "4":
						rankList.transform.FindChild ("No" + i).FindChild ("Moto").GetComponent<UISprite> ().spriteName = "moto_small5";
						break;
					
					case "3":
						rankList.transform.FindChild ("No" + i).FindChild ("Moto").GetComponent<UISprite> ().spriteName = "moto_small7";
						break;
					
					case "2":
						rankList.transform.FindChild ("No" + i).FindChild ("Moto").GetComponent<UISprite> ().spriteName = "moto_small6";
						break;
					
					case "1":
						rankList.transform.FindChild ("No" + i).FindChild ("Moto").GetComponent<UISprite> ().spriteName = "moto_small8";
						break;
					}
					
					// A row whose rank text equals the player's rank is highlighted; if several
					// rows share that rank, each one is highlighted.
					if (urank.Equals (rank)) {
						inTop5 = true;
						rankList.transform.FindChild ("No" + i).GetComponent<UISprite> ().color = new Color32 (255, 0, 227, 255);
					} 
				}
				
				// When no top row matched, NoMe shows the player's own record with the same
				// highlight color. In mode "1" this row uses blacklist_bounty, where top rows use
				// icon_bounty.
				if (inTop5) {
					rankList.transform.FindChild ("NoMe").gameObject.SetActive (false);
				} else {
					rankList.transform.FindChild ("NoMe").gameObject.SetActive (true);
					
					if (mode.Equals ("0")) {
						rankList.transform.FindChild ("NoMe").FindChild ("Bounty").GetComponent<UISprite> ().spriteName = "distance";
					} else {
						rankList.transform.FindChild ("NoMe").FindChild ("Bounty").GetComponent<UISprite> ().spriteName = "blacklist_bounty";
					}
					
					rankList.transform.FindChild ("NoMe").FindChild ("Name").GetComponent<UILabel> ().text = uplayerName;
					rankList.transform.FindChild ("NoMe").FindChild ("Number").GetComponent<UILabel> ().text = urank;
					rankList.transform.FindChild ("NoMe").FindChild ("Score").GetComponent<UILabel> ().text = uscore;
					rankList.transform.FindChild ("NoMe").GetComponent<UISprite> ().color = new Color32 (255, 0, 227, 255);
					
					switch (uuseMoto) {
					case "8":
						rankList.transform.FindChild ("NoMe").FindChild ("Moto").GetComponent<UISprite> ().spriteName = "moto_small1";
						break;
					
					case "7":
						rankList.transform.FindChild ("NoMe").FindChild ("Moto").GetComponent<UISprite> ().spriteName = "moto_small2";
						break;
					
					case "6":
						rankList.transform.FindChild ("NoMe").FindChild ("Moto").GetComponent<UISprite> ().spriteName = "moto_small3";
						break;
					
					case "5":
						rankList.transform.FindChild ("NoMe").FindChild ("Moto").GetComponent<UISprite> ().spriteName = "moto_small4";
						break;
					
					case "4":
						rankList.transform.FindChild ("NoMe").FindChild ("Moto").GetComponent<UISprite> ().spriteName = "moto_small5";
						break;
					
					case "3":
						rankList.transform.FindChild ("NoMe").FindChild ("Moto").GetComponent<UISprite> ().spriteName = "moto_small7";
						break;
					
					case "2":
						rankList.transform.FindChild ("NoMe").FindChild ("Moto").GetComponent<UISprite> ().spriteName = "moto_small6";
						break;
					
					case "1":
						rankList.transform.FindChild ("NoMe").FindChild ("Moto").GetComponent<UISprite> ().spriteName = "moto_small8";
						break;
					}
					
				}
			}
		} else {
			// 等待列表加载
			if (!loading.activeSelf) {
				loading.SetActive (true);
				rankList.SetActive (false);
			}
			
			// Advances one frame every 0.25 s. num goes 0, 1, 2, 3, then wraps from 4 back to 0,
			// so the label shows "." up to "...." and repeats.
			if (Time.time - loadTime > 0.25) {
				loading.transform.GetComponent<UILabel> ().text = load [num];
				num++;
				if (num >= 4) {
					num = 0;
				}
				
				loadTime = Time.time;
			}
		}
	}
	
	/// <summary>
	/// Receives the player's record, or "GetFail". A failure only shows a tip and leaves recordUser
	/// false, so the screen stays on the loading animation.
	/// </summary>
	public void GetUser (string msg)
	{
		if (msg.Equals ("GetFail")) {
			AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			
			jo.Call ("ShowTip", StringConfig.Ranking_Server_Error);
		} else {
			listUser = JsonParseRecord (msg);
			
			recordUser = true;
		}
	}
	
	/// <summary>
	/// Same handling as GetUser, but fills listTop5 and recordTop5.
	/// </summary>
	public void GetScore (string msg)
	{
		if (msg.Equals ("GetFail")) {
			AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			
			jo.Call ("ShowTip", StringConfig.Ranking_Server_Error);
		} else {
			listTop5 = JsonParseRecord (msg);
			
			recordTop5 = true;
		}
	}
	
	/// <summary>
	/// Acts on the name of the tapped object. Opening the name dialog sets Config.payDialogShow,
	/// which also makes the recharge screen ignore its buttons until the dialog closes.
	/// </summary>
	private void UIActive (GameObject obj)
	{
		switch (obj.name) {
		
		// 更新名称按钮
		case "Update_Button":
			Config.payDialogShow = true;
			updateNameDialog.SetActive (true);
			TweenScale.Begin (updateNameDialog, time, new Vector3 (1f, 1f, 1f));
			break;
		
		// 提交按钮
		case "Submit_Button":
			// Sends the current Name_Input text as the new player name, then shrinks and hides the
			// dialog.
			new AndroidJavaClass ("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject> ("currentActivity").Call ("UpdatePlayerName", updateNameDialog.transform.FindChild ("Name_Input").GetComponent<UIInput> ().value);
			
			Config.payDialogShow = false;
			TweenScale.Begin (updateNameDialog, time, new Vector3 (0f, 0f, 0f));
			// waitAnim deactivates the dialog only after the shrink tween, which takes the same
			// time, has finished.
			StartCoroutine (waitAnim ());
			break;
		
		// 取消更新按钮
		case "CloseUpdate_Button":
			Config.payDialogShow = false;
			TweenScale.Begin (updateNameDialog, time, new Vector3 (0f, 0f, 0f));
			StartCoroutine (waitAnim ());
			break;
		
		// 改变模式
		case "Ranking_Left":
			// Acts only when switching away from mode "1", so tapping the selected tab does
			// nothing. It swaps tab sprites, crowns and label colors, clears both flags and
			// requests both records again for mode "0".
			if (mode.Equals ("1")) {
				ranking_Left.transform.GetComponent<UISprite> ().spriteName = "rank_select_on";
				ranking_Right.transform.GetComponent<UISprite> ().spriteName = "rank_select_off";
				
				ranking_Left.transform.FindChild ("Sprite").GetComponent<UISprite> ().spriteName = "rank_crown_red";
				ranking_Right.transform.FindChild ("Sprite").GetComponent<UISprite> ().spriteName = "rank_crown_gray";
				
				ranking_Left.transform.FindChild ("Label").GetComponent<UILabel> ().color = Color.white;
				ranking_Right.transform.FindChild ("Label").GetComponent<UILabel> ().color = new Color32 (110, 123, 133, 255);
				
				mode = "0";
				
				recordUser = false;
				recordTop5 = false;
				
				loading.SetActive (true);
				rankList.SetActive (false);
				
				AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
				AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			
				jo.Call ("GetUser", mode);
			
				AndroidJavaClass jc1 = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
				AndroidJavaObject jo1 = jc1.GetStatic<AndroidJavaObject> ("currentActivity");
			
				jo1.Call ("GetTop5", mode);
			}
			break;
		

		case "Ranking_Right":
			// Mirror of the left tab, switching mode "0" to "1".
			if (mode.Equals ("0")) {
				ranking_Left.transform.GetComponent<UISprite> ().spriteName = "rank_select_off";
				ranking_Right.transform.GetComponent<UISprite> ().spriteName = "rank_select_on";
				
				ranking_Left.transform.FindChild ("Sprite").GetComponent<UISprite> ().spriteName = "rank_crown_gray";
				ranking_Right.transform.FindChild ("Sprite").GetComponent<UISprite> ().spriteName = "rank_crown_red";
				
				ranking_Left.transform.FindChild ("Label").GetComponent<UILabel> ().color = new Color32 (110, 123, 133, 255);
				ranking_Right.transform.FindChild ("Label").GetComponent<UILabel> ().color = Color.white;
				
				mode = "1";
				
				recordUser = false;
				recordTop5 = false;
				
				loading.SetActive (true);
				rankList.SetActive (false);
				
				AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
				AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			
				jo.Call ("GetUser", mode);
			
				AndroidJavaClass jc1 = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
				AndroidJavaObject jo1 = jc1.GetStatic<AndroidJavaObject> ("currentActivity");
			
				jo1.Call ("GetTop5", mode);
			}
			break;
		}
	}
	
	/// <summary>
	/// Expects a JSON array of objects and returns one table per object, in order. Each value is
	/// stored as its JsonElement text, so the number 3 and the string "3" both become "3". Parse
	/// throws on malformed text, EnumerateArray throws when the root is not an array, and an empty
	/// array yields an empty list.
	/// </summary>
	private static List<Hashtable> JsonParseRecord (string record)
	{
		List<Hashtable> htrecord = new List<Hashtable> ();
		
		using (JsonDocument json = JsonDocument.Parse (record)) {
			foreach (JsonElement ht in json.RootElement.EnumerateArray ()) {
				Hashtable table = Hashtable.Synchronized (new Hashtable ());
				
				foreach (JsonProperty m in ht.EnumerateObject ())
				{
					table [m.Name] = m.Value.ToString ();
				}

				htrecord.Add (table);
			}
		}
		
		return htrecord;
	}
	
	/// <summary>
	/// Waits out the tween duration, then deactivates the dialog.
	/// </summary>
	IEnumerator waitAnim ()
	{
		yield return new WaitForSeconds (time);
		
		updateNameDialog.SetActive (false);
	}
	
}
