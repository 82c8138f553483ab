/*
 * Fills six achievement rows on screen and handles claiming their rewards. Update polls the shared
 * flag Config.achievement_enter. When it is set, Update fetches each row's AchievementModel from
 * DataManger and passes it to init, then clears the flag, so the refresh runs once each time the
 * flag is raised rather than every frame. init sizes the row for the screen shape, writes its text
 * and progress, and shows either the claimed label or the claim button. UIActive takes the pressed
 * button's GameObject, marks that achievement complete in GameStatus, grants any gifts and swaps
 * the button for the claimed label.
 */
using UnityEngine;
using System.Collections.Generic;

public class AchievementUI : MonoBehaviour {
    public GameObject achievement_Title;
    /// <summary>
    /// Each row object needs children named Desc_Label, Achievement_ProgressBar, Percentage_Label,
    /// Receive_Label and its own Receive_ButtonN, because init and UIActive find them by name; rows
    /// 5 and 6 also need Reward_Bg/Label.
    /// </summary>
    public GameObject achievement_sprite1;
    public GameObject achievement_sprite2;
    public GameObject achievement_sprite3;
    public GameObject achievement_sprite4;
    public GameObject achievement_sprite5;
    public GameObject achievement_sprite6;
    /// <summary>
    /// Needs Bounty, Diamond and Gold children, each with a Label, which UIActive rewrites after
    /// rows 1 to 4 are claimed.
    /// </summary>
    public GameObject title_scene;
    public GameObject achievement_scene;
    private static Dictionary<string, int> ed;

    /// <summary>
    /// Lets the 25-unit shift of achievement_scene happen once per instance, although init runs six
    /// times per entry and again on every later entry.
    /// </summary>
    private bool first = true;

    private void Start() {

        
    }


    private void Update() {
        // The flag is cleared only after all six rows are filled. If a lookup throws first, the
        // flag stays set and the whole refresh runs again next frame.
        if (Config.achievement_enter) {
            achievement_Title.transform.FindChild("Label").GetComponent<UILabel>().text = StringConfig.Achievement_Title_Label;
            AchievementModel achievementModel1 = DataManger.GetInstance().GetAchievementData(AchievementType.AchievementMile);
            // The model's achievement_value is passed as the target that GameStatus measures this
            // achievement's progress against.
            init(achievement_sprite1, achievementModel1, AchievementType.AchievementMile, achievementModel1.achievement_value, "Receive_Button1");
            AchievementModel achievementModel2 = DataManger.GetInstance().GetAchievementData(AchievementType.AchievementTotalReward);
            init(achievement_sprite2, achievementModel2, AchievementType.AchievementTotalReward, achievementModel2.achievement_value, "Receive_Button2");
            AchievementModel achievementModel3 = DataManger.GetInstance().GetAchievementData(AchievementType.AchievementDestoryCar);
            init(achievement_sprite3, achievementModel3, AchievementType.AchievementDestoryCar, achievementModel3.achievement_value, "Receive_Button3");
            AchievementModel achievementModel4 = DataManger.GetInstance().GetAchievementData(AchievementType.AchievementSaveMe);
            init(achievement_sprite4, achievementModel4, AchievementType.AchievementSaveMe, achievementModel4.achievement_value, "Receive_Button4");
            AchievementModel achievementModel5 = DataManger.GetInstance().GetAchievementData(AchievementType.AchievementBlackListTopOne);
            init(achievement_sprite5, achievementModel5, AchievementType.AchievementBlackListTopOne, achievementModel5.achievement_value, "Receive_Button5");
            AchievementModel achievementModel6 = DataManger.GetInstance().GetAchievementData(AchievementType.AchievementAllMoto);
            init(achievement_sprite6, achievementModel6, AchievementType.AchievementAllMoto, achievementModel6.achievement_value, "Receive_Button6");
            // init never writes Reward_Bg, so rows 5 and 6 get fixed reward text here, after their
            // init calls.
            achievement_sprite5.transform.FindChild("Reward_Bg").FindChild("Label").GetComponent<UILabel>().text = StringConfig.Achievement_Reward_Label + "\n+120%";
            achievement_sprite6.transform.FindChild("Reward_Bg").FindChild("Label").GetComponent<UILabel>().text = StringConfig.Achievement_Reward_Label + "\n+140%";
            Config.achievement_enter = false;
        }
    }

    /// <summary>
    /// Lays out one row from its model: scale for the aspect ratio, description, progress bar and
    /// percentage, then claim state. receive_Button names the row's own button child, such as
    /// "Receive_Button3".
    /// </summary>
    private void init(GameObject achievement_sprite, AchievementModel achievementModel, AchievementType achievementType, float total, string receive_Button) {
        // This is a 4:3 screen check. At 1024x768, 1024*3 == 768*4 == 3072. Only the row's x scale
        // is changed, to 0.83, so entering the screen again does not shrink the row further.
        if (Screen.width * 3 == Screen.height * 4) {
            if (first) {
                achievement_scene.transform.localPosition = new Vector3(achievement_scene.transform.localPosition.x + 25,
                achievement_scene.transform.localPosition.y, achievement_scene.transform.localPosition.z);
                first = false;
            }
            achievement_sprite.transform.localScale = new Vector3(0.83f,
            achievement_sprite.transform.localScale.y, achievement_sprite.transform.localScale.z);
        }
        // This is a 3:2 screen check. At 960x640, 960*2 == 640*3 == 1920. The x scale is
        // set to 0.9 here.
        if (Screen.width * 2 == Screen.height * 3) {
            achievement_sprite.transform.localScale = new Vector3(0.9f,
            achievement_sprite.transform.localScale.y, achievement_sprite.transform.localScale.z);
        }
        // Only the exact value "cn" selects the Chinese description; any other language value
        // falls back to achievement_desc.
        if (Config.language.Equals("cn")) {
            achievement_sprite.transform.FindChild("Desc_Label").GetComponent<UILabel>().text = achievementModel.achievement_cnDesc;
        } else {
            achievement_sprite.transform.FindChild("Desc_Label").GetComponent<UILabel>().text = achievementModel.achievement_desc;
        }
        // GetAchievementProgress returns a percentage as a string, which is parsed with
        // float.Parse and divided by 100 for the bar's 0–1 range. For example, "45.5" gives a bar
        // value of 0.455, and the label below shows "45%" because the int cast truncates. A string
        // that is not a number throws here.
        achievement_sprite.transform.FindChild("Achievement_ProgressBar").GetComponent<UIProgressBar>().value = float.Parse(GameStatus.GetAchievementProgress(achievementType, total))/100;
        achievement_sprite.transform.FindChild("Percentage_Label").GetComponent<UILabel>().text = (int)float.Parse(GameStatus.GetAchievementProgress(achievementType, total)) + "%";
        achievement_sprite.transform.FindChild("Receive_Label").GetComponent<UILabel>().text = StringConfig.Achievement_Receive_Label;
        // A claimed achievement always shows the claimed label and hides its button, whatever its
        // progress.
        if (GameStatus.GetAchievementStatus(achievementType)) {
            achievement_sprite.transform.FindChild("Receive_Label").gameObject.SetActive(true);
            achievement_sprite.transform.FindChild(receive_Button).gameObject.SetActive(false);
        } else {
            achievement_sprite.transform.FindChild("Receive_Label").gameObject.SetActive(false);
            // The button appears only when parsed progress equals exactly 100. A value of 99.9
            // keeps the button hidden and shows neither the button nor the claimed label.
            if (float.Parse(GameStatus.GetAchievementProgress(achievementType, total)) == 100) {
                achievement_sprite.transform.FindChild(receive_Button).gameObject.SetActive(true);
                achievement_sprite.transform.FindChild(receive_Button).FindChild("Label").GetComponent<UILabel>().text = StringConfig.Achievement_Receive_Button;
            } else {
                achievement_sprite.transform.FindChild(receive_Button).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Dispatches on the button's exact GameObject name. Any name other than Receive_Button1 to 6
    /// does nothing. Each case marks the achievement complete and then hides the button, so init
    /// keeps it hidden on later entries.
    /// </summary>
    private void UIActive(GameObject menuButton) {

        switch (menuButton.name) {
            case "Receive_Button1":
                GameStatus.AchievementComplete(AchievementType.AchievementMile);
                AchievementModel achievementModel1 = DataManger.GetInstance().GetAchievementData(AchievementType.AchievementMile);
                // The second argument true is passed on every gift grant in this method;
                // gift_coins and gift_jewel come from the same model init used for this row.
                GameStatus.ChangeCurrentGold(achievementModel1.gift_coins, true);
                GameStatus.ChangeCurrentJewel(achievementModel1.gift_jewel, true);
                achievement_sprite1.transform.FindChild("Receive_Button1").gameObject.SetActive(false);
                achievement_sprite1.transform.FindChild("Receive_Label").gameObject.SetActive(true);
                // The title-bar totals are read back from GameStatus after the gifts are added, so
                // the header shows the new totals straight away.
                title_scene.transform.FindChild("Bounty").FindChild("Label").GetComponent<UILabel>().text = GameStatus.GetTotalReward() + "";
                title_scene.transform.FindChild("Diamond").FindChild("Label").GetComponent<UILabel>().text = GameStatus.GetTotalJewel() + "";
                title_scene.transform.FindChild("Gold").FindChild("Label").GetComponent<UILabel>().text = GameStatus.GetTotalGold() + "";
                break;
            case "Receive_Button2":
                GameStatus.AchievementComplete(AchievementType.AchievementTotalReward);
                AchievementModel achievementModel2 = DataManger.GetInstance().GetAchievementData(AchievementType.AchievementTotalReward);
                GameStatus.ChangeCurrentGold(achievementModel2.gift_coins, true);
                GameStatus.ChangeCurrentJewel(achievementModel2.gift_jewel, true);
                achievement_sprite2.transform.FindChild("Receive_Button2").gameObject.SetActive(false);
                achievement_sprite2.transform.FindChild("Receive_Label").gameObject.SetActive(true);
                title_scene.transform.FindChild("Bounty").FindChild("Label").GetComponent<UILabel>().text = GameStatus.GetTotalReward() + "";
                title_scene.transform.FindChild("Diamond").FindChild("Label").GetComponent<UILabel>().text = GameStatus.GetTotalJewel() + "";
                title_scene.transform.FindChild("Gold").FindChild("Label").GetComponent<UILabel>().text = GameStatus.GetTotalGold() + "";
                break;
            case "Receive_Button3":
                GameStatus.AchievementComplete(AchievementType.AchievementDestoryCar);
                AchievementModel achievementModel3 = DataManger.GetInstance().GetAchievementData(AchievementType.AchievementDestoryCar);
                // Row 3 grants only the jewel gift; no gold is added for this achievement.
                GameStatus.ChangeCurrentJewel(achievementModel3.gift_jewel, true);
                achievement_sprite3.transform.FindChild("Receive_Button3").gameObject.SetActive(false);
                achievement_sprite3.transform.FindChild("Receive_Label").gameObject.SetActive(true);
                title_scene.transform.FindChild("Bounty").FindChild("Label").GetComponent<UILabel>().text = GameStatus.GetTotalReward() + "";
                title_scene.transform.FindChild("Diamond").FindChild("Label").GetComponent<UILabel>().text = GameStatus.GetTotalJewel() + "";
                title_scene.transform.FindChild("Gold").FindChild("Label").GetComponent<UILabel>().text = GameStatus.GetTotalGold() + "";
                break;
            case "Receive_Button4":
                GameStatus.AchievementComplete(AchievementType.AchievementSaveMe);
                AchievementModel achievementModel4 = DataManger.GetInstance().GetAchievementData(AchievementType.AchievementSaveMe);
                GameStatus.ChangeCurrentGold(achievementModel4.gift_coins, true);
                GameStatus.ChangeCurrentJewel(achievementModel4.gift_jewel, true);
                achievement_sprite4.transform.FindChild("Receive_Button4").gameObject.SetActive(false);
                achievement_sprite4.transform.FindChild("Receive_Label").gameObject.SetActive(true);
                title_scene.transform.FindChild("Bounty").FindChild("Label").GetComponent<UILabel>().text = GameStatus.GetTotalReward() + "";
                title_scene.transform.FindChild("Diamond").FindChild("Label").GetComponent<UILabel>().text = GameStatus.GetTotalJewel() + "";
                title_scene.transform.FindChild("Gold").FindChild("Label").GetComponent<UILabel>().text = GameStatus.GetTotalGold() + "";
                break;
            // Rows 5 and 6 only record completion and swap the button. They grant no coins or
            // jewels here and leave the title-bar labels unchanged.
            case "Receive_Button5":
                GameStatus.AchievementComplete(AchievementType.AchievementBlackListTopOne);
                achievement_sprite5.transform.FindChild("Receive_Button5").gameObject.SetActive(false);
                achievement_sprite5.transform.FindChild("Receive_Label").gameObject.SetActive(true);
                break;
            case "Receive_Button6":
                GameStatus.AchievementComplete(AchievementType.AchievementAllMoto);
                achievement_sprite6.transform.FindChild("Receive_Button6").gameObject.SetActive(false);
                achievement_sprite6.transform.FindChild("Receive_Label").gameObject.SetActive(true);
                break;
        }
    }
}
