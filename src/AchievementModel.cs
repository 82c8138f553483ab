using UnityEngine;

/// <summary>
/// Plain achievement record: the goal value and the gift paid when it is claimed.
/// </summary>
public class AchievementModel {
	public string achievement_desc{ get; set; }
	public string achievement_cnDesc{ get; set; }
	public float achievement_value{ get; set; }
	public int gift_coins{ get; set; }
	public int gift_jewel{ get; set; }
	public float gift_coins_buff{ get; set; }
	public float gift_reward_buff{ get; set; }
}
