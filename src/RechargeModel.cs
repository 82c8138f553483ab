using UnityEngine;

/// <summary>
/// Recharge package data: coins, jewels, gift bonuses, dollar and rmb amounts, and a string id.
/// </summary>
public class RechargeModel {
    public int coins{ get; set; }
    public int jewel{ get; set; }
    public int gift_coins{ get; set; }
    public int gift_jewel{ get; set; }
    public float dollar{ get; set; }
    public int rmb{ get; set; }
    public string id{ get; set; }
}
