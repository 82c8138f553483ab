/*
 * Mission data: a description and its cn variant, integer fields from conis to mile, and two
 * reward amounts.
 */
using UnityEngine;

public class MissionModel {
	public string desc{ get; set; }
    public string cn_desc{ get; set; }
    public int conis{ get; set; }
    public int destory{ get; set; }
    public int aim{ get; set; }
    public int magnetic{ get; set; }
    public int phantom{ get; set; }
    public int n2o{ get; set; }
    public int saveMe{ get; set; }
    public int mile{ get; set; }
    public int rewardJewel{ get; set; }
    public int rewardReward{ get; set; }
}
