/*
 * Shows the startup logo with an animated "Loading" label the first time the game loads, then
 * hides itself. Awake deactivates the object outright when Config.gameFirstLoad is false. Start
 * picks the Chinese or English logo texture, and the Chinese one is also repositioned and resized.
 */
using UnityEngine;
using System;

public class SplashUI : MonoBehaviour {

	private UILabel desc;//加载文字标签
	private float startTime;//开始时间
	private String[] load = {"Loading.", "Loading..", "Loading...", "Loading...."};
	private float loadTime;//文字更新时间
	private int num;//当前加载文字的下标
	private int logoTime = 3;//logo显示时间

	public GameObject texture;

	void Awake() {
		if (Config.gameFirstLoad) {
			startTime = Time.time;
			desc = gameObject.transform.FindChild("Label").GetComponent<UILabel>();
		}
		else {
			gameObject.SetActive(false);
		}
	}

	// Use this for initialization
	void Start () {
		if (Config.language.Equals("cn")) {
            texture.transform.FindChild("Logo_Bg").GetComponent<UITexture>().mainTexture = (Texture2D)Resources.Load("Textures/logo_cn_bg", typeof(Texture2D));
            texture.transform.FindChild("Logo_Bg").localPosition = new Vector3(-297, 270, 0);
            texture.transform.FindChild("Logo_Bg").GetComponent<UITexture>().height = 212;
            texture.transform.FindChild("Logo_Bg").GetComponent<UITexture>().width = 677;
        }
        else {
            texture.transform.FindChild("Logo_Bg").GetComponent<UITexture>().mainTexture = (Texture2D)Resources.Load("Textures/logo_en_bg", typeof(Texture2D));
        }
    }

	// Update is called once per frame
	void Update () {
		//第一次进入游戏需要播放logo
		if (Config.currentMode == SceneMode.HomePageMode && Config.gameFirstLoad) {
			//logo显示时间未到
			if ((Time.time - startTime) < logoTime) {
				//文字更新时间已到
				if ((Time.time - loadTime) > 0.25f) {
                    // Shows the next of the four strings each time more than 0.25 seconds have
                    // passed since the last change, so the dots cycle roughly three times within
                    // the 3 seconds of logoTime.
                    desc.text = load[num];
					num++;

					//下标置零
					if (num >= 4) {
						// Wraps at 4, the length of load, so the index never leaves the array.
						num = 0;
					}
					loadTime = Time.time;
				}
			}
			//不再显示logo
			else {
				gameObject.SetActive(false);
				Config.currentMode = SceneMode.HomePageMode;
			}
		}
	}
}
