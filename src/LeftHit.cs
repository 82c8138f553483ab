/*
 * Reacts to trigger contacts on the player's motorcycle. Hits count only when nitro, the
 * post-nitro slowdown, every Boss2 to Boss5 skill and the car manager's hidden state are all off.
 * A Car-tagged collider adds the Car depletion to durable and drops speed to 4.5, while a
 * BossAI-tagged collider cuts speed relative to that boss. Both cases turn on the HitRight emitter
 * and pass StopHitParticle to CameraShake.Shake as the callback.
 */
using UnityEngine;
using ThinksquirrelSoftware.Utilities;

public class LeftHit : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter(Collider col){
		GameObject gameobj = col.gameObject ;

		if(!ComponentFactory.motoManager.motoControl.isN2O&&!ComponentFactory.motoManager.motoControl.isN2OSpeed && 
		   !ComponentFactory.motoManager.motoControl.isUsedBoss2Skill && !ComponentFactory.motoManager.motoControl.isUsedBoss3Skill &&
		   !ComponentFactory.motoManager.motoControl.isUsedBoss4Skill &&!ComponentFactory.motoManager.motoControl.isUsedBoss5Skill
		   &&!ComponentFactory.carManager.isHidden){
			if(gameobj.gameObject.tag.Equals(ElementTag.Car.ToString())){
				ComponentFactory.gamePlayModel.durable = ComponentFactory.gamePlayModel.durable + GameStatus.GetDeplete(CollisonType.Car);
				ComponentFactory.motoManager.motoControl.currentSpeed = 4.5f;
				
				ComponentFactory.motoManager.motoControl.transform.FindChild("HitRight").GetChild(0).GetComponent<ParticleEmitter>().emit = true;
				
				CameraShake.Shake(StopHitParticle);
			}else if(gameobj.gameObject.tag.Equals(ElementTag.BossAI.ToString())){
				float enemyCurSpeed = gameobj.GetComponent<BossMotorAI>().currentSpeed;
				// Faster than the boss: drop to 5 below its speed, so 20 against 18 gives 13;
				// otherwise lose 5. A result below 0 is clamped to 0 by
				// MotoControl.MotoDriveManage.
				if(ComponentFactory.motoManager.motoControl.currentSpeed > enemyCurSpeed){
					ComponentFactory.motoManager.motoControl.currentSpeed = enemyCurSpeed - 5f;
				}else{
					ComponentFactory.motoManager.motoControl.currentSpeed = ComponentFactory.motoManager.motoControl.currentSpeed-5f;
				}
				ComponentFactory.motoManager.motoControl.transform.FindChild("HitRight").GetChild(0).GetComponent<ParticleEmitter>().emit = true;
				CameraShake.Shake(StopHitParticle);
			}
		}
	}

	private void StopHitParticle(){
		ComponentFactory.soundEffect.Collision();
		ComponentFactory.motoManager.motoControl.transform.FindChild("HitRight").GetChild(0).GetComponent<ParticleEmitter>().emit = false;
	}
}
