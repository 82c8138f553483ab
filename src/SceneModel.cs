using UnityEngine;

/// <summary>
/// Scene data: name and description with cn variants, plus the unlockGold and unlockReward
/// integers.
/// </summary>
public class SceneModel {
    public string scene_name {get;set;}
    public string scene_cnName {get;set;}
    public string scene_desc{ get; set; }
    public string scene_cnDesc{ get; set; }
    public int unlockGold{ get; set; }
    public int unlockReward{ get; set; }
}
