using UnityEngine;

/// <summary>
/// Plain blacklist boss record: costs, unlock bounty, win reward and race distance.
/// </summary>
public class BossModel {
	public string boss_name{ get; set; }
	public string boss_cnName{ get; set; }
	public int boss_gold{ get; set; }
	public int boss_reward{ get; set; }
	public int boss_reGold{ get; set; }
	public int boss_winReward{ get; set; }
	public int boss_distance{ get; set; }
	public string boss_icon{ get; set; }
	public string boss_moto{ get; set; }
}
