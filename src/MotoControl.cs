/*
 * Drives the player motorcycle. Each Update reads steering, runs SpeedControl with translation as
 * the throttle and checks the timers that end nitro, hidden, Xitieshi, the save-me car stop and
 * the Boss3 to Boss5 skills; FixedUpdate turns currentSpeed and rotationSpeed into rigidbody
 * velocity and rotation. Pickups and skills swap limitSpeed and acceleration, and the Stop methods
 * restore the values captured in MotorDataInit. After nitro or Boss5, isN2OSpeed lets speed decay
 * to the restored limit instead of snapping. Collisions and NorreVioSlow share one cooldown that
 * halves speed, adds depletion to durable and flashes hit particles.
 */
using UnityEngine;
using ThinksquirrelSoftware.Utilities;

public class MotoControl : MonoBehaviour {
	private Vector3 currentPostion ;
	public float minSpeed = 3f ;
	public float limitSpeed = 25.25f ;
	
	private float rotationSpeed = 0.1f ; 
	public float currentSpeed = 2;
	public float n2oSpeed ;
	public bool isSpeedup = false;
	public float acceleration ;
	public float deceleration ;
	private float accelerationN2o = 30 ; 
	private float durationN2OTime = 5 ;
	private float durationHiddenTime = 8 ;
	private float durationXitieshiTime = 8 ;

	/// <summary>
	/// Objects tagged N2oRed, found once in MotorDataInit; SpeedControl turns their emitters on
	/// while the throttle is nonzero and off otherwise.
	/// </summary>
	private GameObject[] n2o ;
	/// <summary>
	/// Static gear from 1 to 5, recomputed at the end of every SpeedControl call.
	/// </summary>
	public static int gear ;
	private bool isStopAllCarFirst = true ;
	private bool  isAsp = false;
	public bool isN2O = false;
	private float n2oStartTime ;
	private float hiddenStartTime ;
	private float xitieshiStartTime ;
	/// <summary>
	/// Baseline limit and acceleration from the inspector values, captured in MotorDataInit and
	/// used as the restore target by StopSpeedUp, StopN2O and StopBoss5Skill.
	/// </summary>
	private float oriLimitSpeed ;
	private float oriCurrentSpeed ;
	private float oriAcceleration ;
	private bool isSaveMe = false;
	/// <summary>
	/// Throttle passed to SpeedControl: 1 in normal play, 0 during save-me so the bike brakes.
	/// </summary>
	private int translation = 1;
	private float savemeForCarTime ;
	public bool isN2OSpeed = false;


	public Material face_hidden_material ;
	public Material cloth_hidden_material ;
	public Material cheshen_hidden_material ;
	public Material face_material ;
	public Material cloth_material ;
	public Material cheshen_material ;

	public bool isUsedBoss2Skill = false ;
	public bool isUsedBoss3Skill = false ;
	public bool isUsedBoss4Skill = false ;
	public bool isUsedBoss5Skill = false ;
	private GameObject groundObj;
	private float boss3SkillLastTime ;
	private float boss4SkillLastTime ;
	private float boss5SkillLastTime ;

	private GameObject daodanPre  ;

	public int index;//具体是哪种摩托车

	/// <summary>
	/// Must run before the first SpeedControl call, since that loops over n2o. The item durations
	/// read here replace the field defaults of 5, 8 and 8 seconds.
	/// </summary>
	void MotorDataInit(){
		n2o = GameObject.FindGameObjectsWithTag("N2oRed");
		if(GameStatus.GetCurrentMoto() == 7){
			gameObject.transform.FindChild("M_06BXyanguan").gameObject.SetActive(false);
		}
		translation = 1 ;
		oriLimitSpeed = limitSpeed	;
		oriAcceleration = acceleration ;
		daodanPre = Resources.Load("Item/daodan") as GameObject ;

		durationN2OTime = DataManger.GetInstance().GetItemData(ItemType.N2o).item_duration;
		durationHiddenTime = DataManger.GetInstance().GetItemData(ItemType.Phantom).item_duration ;
		durationXitieshiTime = DataManger.GetInstance().GetItemData(ItemType.Magnetic).item_duration ;
	}
	// Use this for initialization
	void Start () {
		MotorDataInit();
		// Starts at minSpeed, so the field default of 2 is overwritten.
		currentSpeed = minSpeed ;
	}
	// Update is called once per frame
	void Update () {
		GetInput () ;


		ComponentFactory.soundEffect.PlayMotoSound();

		// Each Stop call fires only while its effect is active, once Time.time minus the recorded
		// start exceeds that effect's duration.
		if(isN2O && (Time.time - n2oStartTime) > durationN2OTime){
			StopN2O();
		}
		if(ComponentFactory.carManager.isHidden && (Time.time - hiddenStartTime) >durationHiddenTime ){
			StopHidden();
		}
		if(ComponentFactory.goldManager.isLodestone && (Time.time - xitieshiStartTime) >durationXitieshiTime ){
			StopXitieshi();
		}
		// isStopAllCarFirst makes StopAllCarSaveMe run once per save-me, 1.5 seconds after
		// StartSaveMe.
		if(isSaveMe && isStopAllCarFirst && (Time.time - savemeForCarTime ) > 1.5f){
			StopAllCarSaveMe();
			isStopAllCarFirst = false ;
		}
		if(isUsedBoss3Skill && (Time.time - boss3SkillLastTime) >Config.skill3LastCD){
			StopBoss3Skill();
		}
		if(isUsedBoss4Skill ){
			if((Time.time -boss4SkillLastTime)>Config.skill4LastCD){
				StopBoss4Skill();
			}
			// Keeps the Boss4 ground object under the bike's x and z at height 0.2 while the skill
			// lasts.
			if(groundObj!= null ){
				groundObj.transform.position = new Vector3(transform.position.x,0.2f,transform.position.z);
			}
		}
		if(isUsedBoss5Skill && (Time.time - boss5SkillLastTime) >Config.skill5LastCD){
			StopBoss5Skill();

		}
	}

	void GetInput(){
		float rotation = Input.GetAxis("Horizontal");
		float curAcceleration = Input.acceleration.x;
		// The Horizontal axis takes priority; the accelerometer's x tilt is used only when the
		// axis reads exactly 0.
		if(rotation == 0 && curAcceleration != 0){
			rotation = curAcceleration;
		}

		// Speed is updated before steering, so a frame's direction change uses the same speed that
		// MotoDriveManage will apply.
		SpeedControl(translation) ;
		
		DirectionControl(rotation) ;
	}
	void FixedUpdate()
	{
		MotoDriveManage();
	}

	void MotoDriveManage() {
		float steering ;
		// Lateral velocity scales with speed, e.g. 0.2 times 25.25 gives 5.05. The cap of 8
		// applies only on the positive side. Asphalt multiplies by 5 with no cap, giving 25.25 for
		// the same input.
		if(!isAsp){
			steering = rotationSpeed  * currentSpeed;
			if(steering > 8f){
				steering = 8f ;
			}
		}else{
			steering = rotationSpeed  * currentSpeed * 5;
		}
		// Collision and boss hits can push speed below 0; it is clamped before being written to
		// the rigidbody.
		if(currentSpeed < 0){
			currentSpeed = 0 ;
		}
		rigidbody.velocity = new Vector3(steering, 0, currentSpeed);

		// The slerp factor grows with speed, so the bike leans faster into a turn the faster it
		// moves.
		transform.rotation = Quaternion.Slerp(transform.rotation,new Quaternion(rotationSpeed,1,0,-rotationSpeed/2.5f),Time.deltaTime * currentSpeed /6);

	}
	/// <summary>
	/// With throttle, an above-limit state left by nitro or Boss5 (isN2OSpeed), or by speed-up
	/// (isSpeedup), decays by deceleration until it reaches limitSpeed, then its flag clears.
	/// Otherwise acceleration is scaled by how far speed sits in the range. With minSpeed 3 and
	/// limit 25.25, each quarter is 5.5625 wide: speed 5 gets x4, 12 gets x1.5, 18 gets x0.5 and 22
	/// gets x0.2.
	/// </summary>
	private void SpeedControl(float throttle){
		if(throttle != 0){
			int i = 0;
			while(i < n2o.Length){
				if(n2o[i].particleEmitter!=null){
					n2o[i].particleEmitter.emit = true ;
				}
				i++ ;
			}
			
			if(isN2OSpeed){
				if(currentSpeed > limitSpeed){
					currentSpeed -= deceleration * Time.deltaTime;
					if(currentSpeed < limitSpeed){
						currentSpeed = limitSpeed ;
						isN2OSpeed = false ;
					}
				}else{
					isN2OSpeed = false ;
				}
			}else if(isSpeedup){
				if(currentSpeed > limitSpeed){
					currentSpeed -= deceleration * Time.deltaTime;
					if(currentSpeed < limitSpeed){
						currentSpeed = limitSpeed ;
						isSpeedup = false ;
					}
				}else{
					isSpeedup = false ;
				}
			}else if(currentSpeed!=limitSpeed){
				if(currentSpeed - minSpeed <= (limitSpeed - minSpeed)/4){
					currentSpeed += acceleration * Time.deltaTime * 4;
				}else if((currentSpeed - minSpeed) <= (limitSpeed - minSpeed)/2){
					currentSpeed += acceleration * Time.deltaTime * 1.5f;
				}else if((currentSpeed - minSpeed  )<= (limitSpeed - minSpeed)*3/4 ){
					currentSpeed += acceleration * Time.deltaTime * 0.5f;
				}else{
					currentSpeed += acceleration * Time.deltaTime * 0.2f ;
				}
				// Any speed over the limit with no decay flag set is clamped down to the limit
				// here.
				if(currentSpeed > limitSpeed){
					currentSpeed = limitSpeed ;
				}

			}
		}else{
			// Without throttle, save-me brakes at 20 per second down to 0. Otherwise speed decays
			// to the limit after nitro or Boss5, or coasts down to minSpeed.
			if(isSaveMe){
				if(currentSpeed >= 0){
					currentSpeed -= 20 * Time.deltaTime ;
					if(currentSpeed < 0){
						currentSpeed = 0 ;
					}
				}
			}else if(isN2OSpeed){
				if(currentSpeed > limitSpeed){
					currentSpeed -= deceleration * Time.deltaTime;
					if(currentSpeed < limitSpeed){
						currentSpeed = limitSpeed ;
						isN2OSpeed = false ;
					}
				}else{
					isN2OSpeed = false ;
				}
			}else if(currentSpeed!=minSpeed){
				currentSpeed -= deceleration * Time.deltaTime;
				if(currentSpeed < minSpeed){
					currentSpeed = minSpeed ;
				}
			}
			int j = 0;
			while(j < n2o.Length){
				if(n2o[j].particleEmitter!=null){
					n2o[j].particleEmitter.emit = false  ;
				}
				j ++ ;
			}
		}
		// With minSpeed 3 and limit 25.25, the bands work out to gear 1 at or below 3, gear 2 from
		// above 4.45 to 11.9, gear 3 up to 16.35, gear 4 below 20.8 and gear 5 from 20.8. Speeds
		// between 3 and 4.45 match no branch, so gear keeps its previous value.
		if(currentSpeed <= minSpeed){
			gear = 1 ;
		}else if(currentSpeed > (limitSpeed - minSpeed)/5 && (currentSpeed - minSpeed) <=  (limitSpeed - minSpeed)*2/5 ){
			gear = 2 ;
		}else if(currentSpeed > ((limitSpeed - minSpeed)*2)/5 && (currentSpeed - minSpeed) <= (limitSpeed - minSpeed)*3/5){
			gear = 3 ;
		}else if(currentSpeed > ((limitSpeed - minSpeed)*3)/5 &&( currentSpeed - minSpeed)< (limitSpeed - minSpeed)*4/5){
			gear = 4 ;
		}else if(currentSpeed >= (limitSpeed - minSpeed)*4/5){
			gear = 5 ;
		}
	}
	/// <summary>
	/// Input is clamped to plus or minus 0.2, and rotationSpeed eases toward it at 10 times
	/// deltaTime. Zero input eases it back to 0.
	/// </summary>
	private void DirectionControl(float steer){
		if(steer!=0){
			if(steer < -0.2f){
				steer = -0.2f ;
			}else if(steer > 0.2f){
				steer = 0.2f ;
			}
		}
		this.rotationSpeed = Mathf.Lerp(rotationSpeed,steer,Time.deltaTime * 10);
	}
	public Vector3 GetCurPosition(){
		return transform.position ;
	}
	public float GetCurSpeed(){
		return currentSpeed ;
	}
	/// <summary>
	/// Toggles the x5 uncapped steering used in MotoDriveManage.
	/// </summary>
	public void AsphaltDeBuff(bool isON){
		this.isAsp = isON ;
	}
	private float collisionTime;
	void OnCollisionStay(Collision col){//其他车和限制物体的碰撞事件
		// While nitro or its decay is active, boundary contacts are ignored.
		if(!isN2O&&!isN2OSpeed){
			GameObject gameObject = col.gameObject;
			// Touching the object named left lights HitRight, and touching right lights HitLeft.
			if(gameObject.name.Equals("left")){
				if(Time.time - collisionTime > 0.5f){//碰撞时间不到 0.5秒的时候不会被处理。
					// Speed is halved only above twice minSpeed. With minSpeed 3, speed 10 becomes
					// 5 and speed 6 is kept.
					if(currentSpeed > 2*minSpeed){
						currentSpeed = currentSpeed / 2;
					}
					// collisionTime is shared with NorreVioSlow, so one hit of either kind blocks
					// the other until its window passes.
					collisionTime  = Time.time ;
					ComponentFactory.gamePlayModel.durable = ComponentFactory.gamePlayModel.durable + GameStatus.GetDeplete(CollisonType.Confine);
					transform.FindChild("HitRight").GetChild(0).GetComponent<ParticleEmitter>().emit = true ;
					
					CameraShake.Shake(StopHitRightParticle);
				}
			}else if(gameObject.name.Equals("right")){
				if(Time.time - collisionTime > 0.5f){
					if(currentSpeed > 2*minSpeed){
						currentSpeed = currentSpeed / 2;
					}
					collisionTime  = Time.time ;
					ComponentFactory.gamePlayModel.durable = ComponentFactory.gamePlayModel.durable + GameStatus.GetDeplete(CollisonType.Confine);
					transform.FindChild("HitLeft").GetChild(0).GetComponent<ParticleEmitter>().emit = true ;
					
					CameraShake.Shake(StopHitLeftParticle);
				}
			}
		}
	}

	//枪击碰撞方式
	public void NorreVioSlow(int direction){
		
			// Uses a 0.7 second window on the shared collisionTime. Direction 1 is front, 2 left
			// and 3 right. Any other value still halves speed and plays the gun sound, but adds no
			// depletion and shows no particles.
			if(Time.time - collisionTime > 0.7f){
				if(currentSpeed > 2*minSpeed){
					currentSpeed = currentSpeed *0.5f ;
				}
				collisionTime  = Time.time ;
				switch(direction){
				case 1:
					ComponentFactory.gamePlayModel.durable = ComponentFactory.gamePlayModel.durable + GameStatus.GetDeplete(CollisonType.Gun);
					transform.FindChild("HitFront").GetChild(0).GetComponent<ParticleEmitter>().emit = true ;
					CameraShake.Shake(StopHitFrontParticle);
					break;
				case 2:
					ComponentFactory.gamePlayModel.durable = ComponentFactory.gamePlayModel.durable + GameStatus.GetDeplete(CollisonType.Gun);
					transform.FindChild("HitLeft").GetChild(0).GetComponent<ParticleEmitter>().emit = true ;
					CameraShake.Shake(StopHitLeftParticle);
					break;
				case 3:
					ComponentFactory.gamePlayModel.durable = ComponentFactory.gamePlayModel.durable + GameStatus.GetDeplete(CollisonType.Gun);
					transform.FindChild("HitRight").GetChild(0).GetComponent<ParticleEmitter>().emit = true ;
					CameraShake.Shake(StopHitRightParticle);
					break ;
				}

				ComponentFactory.soundEffect.Gun() ;
			}
	}
	/// <summary>
	/// Passed to CameraShake.Shake as callbacks, like the right and left versions below; each plays
	/// the collision sound and then stops its emitter.
	/// </summary>
	private void StopHitFrontParticle(){
		ComponentFactory.soundEffect.Collision();
		transform.FindChild("HitFront").GetChild(0).GetComponent<ParticleEmitter>().emit = false ;
	}
	private void StopHitRightParticle(){
		ComponentFactory.soundEffect.Collision();
		transform.FindChild("HitRight").GetChild(0).GetComponent<ParticleEmitter>().emit = false ;
	}
	private void StopHitLeftParticle(){
		ComponentFactory.soundEffect.Collision();
		transform.FindChild("HitLeft").GetChild(0).GetComponent<ParticleEmitter>().emit = false ;
	}
	//加速器处理
	public void StartSpeedUp(){
		transform.FindChild("SpeedUp").transform.GetChild(0).GetComponent<ParticleEmitter>().emit = true ;
		// Boost strength depends on speed at pickup: at the limit full nitro acceleration, below
		// 80% a quarter, otherwise half. Speeds above the limit keep the current acceleration.
		// Nitro and the Boss5 skill own limitSpeed and acceleration while active, as in StopSpeedUp.
		if(!isUsedBoss5Skill && !isN2O){
			if(currentSpeed == limitSpeed){
				acceleration = accelerationN2o ;
			}else if(currentSpeed < limitSpeed*0.8f ){
				acceleration = accelerationN2o /4;
			}else if(currentSpeed < limitSpeed){
				acceleration = accelerationN2o /2;
			}
			limitSpeed = oriLimitSpeed + 	Config.speedUpOffset ;
		}
		ComponentFactory.cameraFollow.SpeedUpMode = ComponentFactory.cameraFollow.isSpeedUp = true ;
	}
	/// <summary>
	/// If speed is still above the restored limit, isSpeedup makes SpeedControl decay it by
	/// deceleration instead of clamping.
	/// </summary>
	public void StopSpeedUp(){
		if(!isUsedBoss5Skill && !isN2O){
			limitSpeed = oriLimitSpeed ;
			acceleration = oriAcceleration ;
		}

		if(currentSpeed > limitSpeed){
			isSpeedup = true;
		}else{
			isSpeedup = false ;
		}

	}
	//氮气加速处理
	public void StartN2O(){
		// The limit and acceleration are raised only when the current limit is below n2oSpeed;
		// otherwise they are kept as they are.
		if(limitSpeed < n2oSpeed){
			oriCurrentSpeed  = currentSpeed ;
			limitSpeed = n2oSpeed;
			acceleration = accelerationN2o ;
		}
		isN2O = true ;
		
		gameObject.transform.FindChild("n2o2").transform.GetChild(0).GetComponent<MeshRenderer>().enabled = true ;
		
		Transform  t = gameObject.transform.FindChild("n2o3");
		
		t.GetChild(0).GetComponent<MeshRenderer>().enabled = true ;
		t.GetChild(1).GetComponent<MeshRenderer>().enabled = true ;
		// Read by Update to end nitro after durationN2OTime.
		n2oStartTime = Time.time ;

		if(GameStatus.GetCurrentMoto() == 7){
			gameObject.transform.FindChild("M_06BXyanguan").gameObject.SetActive(true);
			TweenPosition.Begin(gameObject.transform.FindChild("M_06BXyanguan").gameObject,0.5f,new Vector3(0.007f,0.3471454f,0.4091097f));
			TweenRotation.Begin(gameObject.transform.FindChild("M_06BXyanguan").gameObject,0.5f,Quaternion.Euler(new Vector3(-0.6389008f,-180f,0)));
		}
	}
	/// <summary>
	/// isN2OSpeed is set so the excess speed decays to oriLimitSpeed through SpeedControl.
	/// </summary>
	public void StopN2O(){
		isN2O = false;
		isN2OSpeed = true;
		limitSpeed = oriLimitSpeed ;
		acceleration = oriAcceleration ;
		
		gameObject.transform.FindChild("n2o2").transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false ;
		
		Transform  t = gameObject.transform.FindChild("n2o3");
		
		t.GetChild(0).GetComponent<MeshRenderer>().enabled = false  ;
		t.GetChild(1).GetComponent<MeshRenderer>().enabled = false ;

		if(GameStatus.GetCurrentMoto() == 7){
			gameObject.transform.FindChild("M_06BXyanguan").gameObject.SetActive(false);
		}
	}
	//隐身保镖处理
	public void StartHidden(){
		hiddenStartTime  = Time.time;
		ComponentFactory.carManager.isHidden  = true ;
		ComponentFactory.carManager.CarAllTriggerTrue();
		gameObject.transform.FindChild("cheshen").GetComponent<MeshRenderer>().materials[0].shader = cheshen_hidden_material.shader;
		gameObject.transform.FindChild("houlun").GetComponent<MeshRenderer>().materials[0].shader = cheshen_hidden_material.shader;
		gameObject.transform.FindChild("qianlun").GetComponent<MeshRenderer>().materials[0].shader = cheshen_hidden_material.shader;
		gameObject.transform.FindChild("role").GetComponent<MeshRenderer>().materials[0].shader = cloth_hidden_material.shader;
		gameObject.transform.FindChild("role").GetComponent<MeshRenderer>().materials[1].shader = face_hidden_material.shader;
		gameObject.transform.FindChild("chuanyue").transform.GetChild(0).GetComponent<MeshRenderer>().enabled = true ;
	}
	public void StopHidden(){
		ComponentFactory.carManager.isHidden  = false;
		gameObject.transform.FindChild("cheshen").GetComponent<MeshRenderer>().materials[0].shader = cheshen_material.shader;
		gameObject.transform.FindChild("houlun").GetComponent<MeshRenderer>().materials[0].shader = cheshen_material.shader;
		gameObject.transform.FindChild("qianlun").GetComponent<MeshRenderer>().materials[0].shader = cheshen_material.shader;
		gameObject.transform.FindChild("role").GetComponent<MeshRenderer>().materials[0].shader = cloth_material.shader;
		gameObject.transform.FindChild("role").GetComponent<MeshRenderer>().materials[1].shader = face_material.shader;
		gameObject.transform.FindChild("chuanyue").transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false ;
		// Cars become solid again only after the materials are restored.
		ComponentFactory.carManager.CarAllTriggerFalse();
	}
	public void StartXitieshi(){
		xitieshiStartTime  = Time.time;
		ComponentFactory.goldManager.StartXitieshi();
	}
	public void StopXitieshi(){
		ComponentFactory.goldManager.StopXitieshi();
	}
	//自救trigger
	public void StartSaveMe(){
		// A throttle of 0 makes SpeedControl brake at 20 per second. Nitro, hidden and Xitieshi
		// are ended at once, and the save-me branch in SpeedControl is checked before the
		// isN2OSpeed that StopN2O sets.
		isSaveMe = true ;
		translation = 0;
		savemeForCarTime = Time.time ;
		// Rearms the one-shot car stop that Update fires 1.5 seconds later.
		isStopAllCarFirst = true ;
		if(isN2O){
			StopN2O();
		}
		if(ComponentFactory.carManager.isHidden ){
			StopHidden();
		}
		if(ComponentFactory.goldManager.isLodestone){
			StopXitieshi();
		}
	}
	private void StopAllCarSaveMe(){
		ComponentFactory.carManager.StopAllCarForSaveMe();
	}
	public void StopSaveMe(){
		// Clearing isSaveMe also keeps Update from firing the delayed car stop if this runs within
		// 1.5 seconds of StartSaveMe.
		isSaveMe = false ;
		translation = 1;
		ComponentFactory.carManager.ResumeAllCarForSaveMe();
	}


	/**
	 * Boss2 技能
	 * 
	 */
	public void StartBoss2Skill(){
		isUsedBoss2Skill = true ;
		GameObject obj = Resources.Load("Item/Boss2/Moto_Lieyan") as GameObject ;
		Instantiate(obj,new Vector3(transform.position.x,obj.transform.position.y,transform.position.z),Quaternion.Euler(new Vector3(30,-180,0)));
		ComponentFactory.soundEffect.SkillLaunchFire() ;
	}

	public void StopBoss2Skill(){
		// isUsedBoss2Skill stays set for 2 more seconds, and LeftHit ignores hits during that
		// time.
		Invoke("StopLieyanSkill",2);
	}
	void StopLieyanSkill(){
		isUsedBoss2Skill = false ;
	}

	public void StartBoss3Skill(){
		isUsedBoss3Skill = true ;
		boss3SkillLastTime = Time.time ;
		transform.FindChild("Boss3").GetChild(0).transform.gameObject.SetActive(true);
	}
	public void StopBoss3Skill(){
		isUsedBoss3Skill = false;
		transform.FindChild("Boss3").GetChild(0).transform.gameObject.SetActive(false);
	}

	public void StartBoss4Skill(){
		ComponentFactory.soundEffect.SkillPhantom();
		isUsedBoss4Skill = true ;
		boss4SkillLastTime = Time.time;
		ComponentFactory.carManager.CarAllTriggerTrue();
		GameObject obj = Resources.Load("Item/Boss4/Boss4_Ground") as GameObject;
		// Spawned at the origin; Update moves it under the bike each frame until StopBoss4Skill
		// destroys it.
		groundObj = Instantiate(obj, new Vector3(0,obj.transform.position.y,0),obj.transform.rotation) as GameObject;
	}
	public void StopBoss4Skill(){
		isUsedBoss4Skill = false;
		ComponentFactory.carManager.CarAllTriggerFalse();
		Destroy(groundObj);
		groundObj = null ;
	}
	public void StartBoss5Skill(){
		ComponentFactory.soundEffect.SkillThunder();
		oriCurrentSpeed = currentSpeed ;
		// Boss5 takes over limit and acceleration without checking their current values.
		// StartSpeedUp and StopSpeedUp leave them alone while isUsedBoss5Skill is set.
		limitSpeed = n2oSpeed;
		acceleration = accelerationN2o ;
		isUsedBoss5Skill = true ;
		transform.FindChild("Boss5").GetChild(0).GetComponent<ParticleEmitter>().emit = true ;
		boss5SkillLastTime = Time.time ;
	}
	public void StopBoss5Skill(){
		limitSpeed = oriLimitSpeed	;
		acceleration = oriAcceleration ;
		// Sets the same post-boost decay as StopN2O, so speed eases down to the restored limit.
		isN2OSpeed = true ;
		isUsedBoss5Skill = false ;
		transform.FindChild("Boss5").GetChild(0).GetComponent<ParticleEmitter>().emit = false ;
	}
	//玩家摩托车爆炸(摩托车撞击)
	public void DestoryMoto(){
		// Starts the four explosion emitters 0.2 seconds apart. Invoke finds the methods by name,
		// so renaming them breaks the sequence.
		Invoke("DestoryMotoFront",0);
		Invoke("DestoryMotoBack",0.2f);
		Invoke("DestoryMotoLeft",0.4f);
		Invoke("DestoryMotoRight",0.6f);
	}
	void DestoryMotoFront(){
		transform.FindChild("DestoryFront").GetChild(0).GetComponent<ParticleEmitter>().emit = true ;
	}
	void DestoryMotoBack(){
		transform.FindChild("DestoryBack").GetChild(0).GetComponent<ParticleEmitter>().emit = true ;
	}
	void DestoryMotoLeft(){
		transform.FindChild("DestoryLeft").GetChild(0).GetComponent<ParticleEmitter>().emit = true ;
	}
	void DestoryMotoRight(){
		transform.FindChild("DestoryRight").GetChild(0).GetComponent<ParticleEmitter>().emit = true ;
	}

	//导弹射击
	public void StartDaoDan(){
		// Spawns the missile prefab at its own stored position and rotation.
		Instantiate(daodanPre);
	}
}
