using UnityEngine;

/// <summary>
/// Reward range data held as two integers, reward_min and reward_max.
/// </summary>
public class RewardModel {
    public int reward_min{ get; set; }
    public int reward_max{ get; set; }
}
