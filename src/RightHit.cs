/*
 * Handles the player's hit trigger against cars and the boss. Unless nitro, a boss skill or the
 * hidden state is active, a hit slows the player, turns on the hit particles and shakes the
 * camera. StopHitParticle is passed to CameraShake.Shake to play the collision sound and switch
 * the particles off.
 */
using UnityEngine;
using ThinksquirrelSoftware.Utilities;

public class RightHit : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// A car hit sets speed to 4.5. A boss hit keeps the player at least 5 below the boss: player
    /// 30 against boss 20 drops to 15, while player 10 against boss 20 drops to 5.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        GameObject go = col.gameObject;
        // If any of these flags is set, the contact is ignored entirely.
        if (ComponentFactory.motoManager.motoControl.isN2O
            || ComponentFactory.motoManager.motoControl.isN2OSpeed
            || ComponentFactory.motoManager.motoControl.isUsedBoss2Skill
            || ComponentFactory.motoManager.motoControl.isUsedBoss3Skill
            || ComponentFactory.motoManager.motoControl.isUsedBoss4Skill
            || ComponentFactory.motoManager.motoControl.isUsedBoss5Skill
            || ComponentFactory.carManager.isHidden)
        {

        }
        else
        {
            //玩家和车碰撞
            if (go.gameObject.tag.Equals(ElementTag.Car.ToString()))
            {
                //玩家耐久减少
                ComponentFactory.gamePlayModel.durable += GameStatus.GetDeplete(CollisonType.Car);
                //玩家速度减少
                ComponentFactory.motoManager.motoControl.currentSpeed = 4.5f;
                //玩家和车碰撞特效
                ComponentFactory.motoManager.motoControl.transform.FindChild("HitLeft").GetChild(0).
              GetComponent<ParticleEmitter>().emit = true;
                //设置镜头抖动
                CameraShake.Shake(StopHitParticle);
            }
            //玩家和boss碰撞
            else if (go.gameObject.tag.Equals(ElementTag.BossAI.ToString()))
            {
                //值得注意的是BossAI本身的当前速度要重新刷新一下，因为boss并不是保持不动的
                float currentSpeed = go.GetComponent<BossMotorAI>().currentSpeed;
                //两方的速度哪个大
                if (ComponentFactory.motoManager.motoControl.currentSpeed > currentSpeed)
                {
                    //当玩家速度大于的时候，玩家速度等于boss速度减5
                    ComponentFactory.motoManager.motoControl.currentSpeed = currentSpeed - 5;
                }
                else
                {
                    //当玩家速度小于boss的时候，让玩家直接碰撞减速
                    ComponentFactory.motoManager.motoControl.currentSpeed -= 5f;
                }
                //播放和boss碰撞特效
                ComponentFactory.motoManager.motoControl.transform.
                   FindChild("HitLeft").GetChild(0).GetComponent<ParticleEmitter>().emit = true;
                //设置镜头抖动
                CameraShake.Shake(StopHitParticle);
            }
        }
    }

    /// <summary>
    /// Plays the collision sound and switches off the particles that OnTriggerEnter turned on.
    /// </summary>
    void StopHitParticle()
    {
        ComponentFactory.soundEffect.Collision();
        // Finds the same HitLeft child's first child again, so that path must stay in the
        // motorcycle prefab.
        ComponentFactory.motoManager.motoControl.transform
               .FindChild("HitLeft").GetChild(0).GetComponent<ParticleEmitter>().emit = false;
    }
}
