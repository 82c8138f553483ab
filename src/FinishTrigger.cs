/*
 * Records who reaches the finish trigger first in a shared flag. It holds 0 until someone arrives,
 * 2 for the player and 1 for the boss.
 */
using UnityEngine;

public class FinishTrigger : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        Config.isBossModeFinish = 0;
    }

    /// <summary>
    /// 方法：结束排位赛挂载物体的碰撞检测，boss进入，玩家进入
    /// </summary>
    /// <param name="col"></param>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag.Equals(ElementTag.MotorControl.ToString()))
        {
            //玩家先进入
            if (Config.isBossModeFinish == 0)
            {
                // Only the first arrival counts, so a boss entering later leaves the 2 in place.
                Config.isBossModeFinish = 2;
            }
        }
        else if (col.gameObject.tag.Equals(ElementTag.BossAI.ToString()))
        {
            //boss先进入
            if (Config.isBossModeFinish == 0)
            {
                Config.isBossModeFinish = 1;
            }
        }
    }
}
