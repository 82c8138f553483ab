/*
 * Keeps the settings panel's labels and check sprites in step with the stored sound and quality
 * settings. Update redraws only when Config.settings_enter is set and then clears it. UIActive
 * sets it again after any button press, so each press is shown on the following frame.
 */
using UnityEngine;

public class SettingsUI : MonoBehaviour {

	public GameObject settings_sound;//标签 - 声音
	public GameObject settings_low;//标签 - 画质低
	public GameObject settings_medium;//标签 - 画质中
	public GameObject settings_high;//标签- 画质高
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    if (Config.settings_enter) {
			settings_sound.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.Settings_Sound;
			settings_low.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.Settings_Low;
			settings_medium.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.Settings_Medium;
			settings_high.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.Settings_High;

			// Exactly one quality sprite is shown; a quality value outside these three cases
			// leaves the sprites as they were.
			switch (GameStatus.GetCurrentQualityStatus()) {
			    case GameQuality.Low:
				settings_low.transform.FindChild("Sprite").gameObject.SetActive(true);
				settings_medium.transform.FindChild("Sprite").gameObject.SetActive(false);
				settings_high.transform.FindChild("Sprite").gameObject.SetActive(false);
				break;
			    
			    case GameQuality.Middle:
				settings_low.transform.FindChild("Sprite").gameObject.SetActive(false);
				settings_medium.transform.FindChild("Sprite").gameObject.SetActive(true);
				settings_high.transform.FindChild("Sprite").gameObject.SetActive(false);
				break;
			    
			    case GameQuality.High:
				settings_low.transform.FindChild("Sprite").gameObject.SetActive(false);
				settings_medium.transform.FindChild("Sprite").gameObject.SetActive(false);
				settings_high.transform.FindChild("Sprite").gameObject.SetActive(true);
				break;
			}

			if (GameStatus.GetSoundStatus()) {
				settings_sound.transform.FindChild("Sprite").gameObject.SetActive(true);
			}
			else {
				settings_sound.transform.FindChild("Sprite").gameObject.SetActive(false);
			}

			Config.settings_enter = false;
		}
	}

	void UIActive(GameObject menuButton) {
		switch (menuButton.name) {
		    case "Settings_Sound_Button":
			// The new sound setting is the opposite of the sprite's current visibility, so the
			// stored value follows what the panel displayed rather than a fresh read of
			// GameStatus.
			GameStatus.SetSoundStatus(!settings_sound.transform.FindChild("Sprite").gameObject.activeSelf);
			break;

		    case "Settings_Low_Button":
			GameStatus.SetQualityLevel(GameQuality.Low);
			break;

		    case "Settings_Medium_Button":
			GameStatus.SetQualityLevel(GameQuality.Middle);
			break;

		    case "Settings_High_Button":
			GameStatus.SetQualityLevel(GameQuality.High);
			break;
		}

		// Set even for an unrecognised button name, which then only triggers a redraw.
		Config.settings_enter = true;
	}
}
