/*
 * Reads game configuration from XML text assets under Resources/GameConfig and turns each
 * requested element into a model object or a count. Every method builds a fresh XmlDocument, loads
 * the asset text, selects the root element and then one child named by a fixed prefix plus an id
 * or by an enum's name, so nothing is cached and each call parses the whole file again. The motor,
 * obstacle, scene, item and boss loaders fall back to fixed defaults for absent attributes, while
 * the achievement, reward, message, mission and recharge loaders read attributes with no defaults.
 * GetInstance hands out one lazily created shared instance.
 */
using UnityEngine;
using System.Xml;
using System.Globalization;
using System;

/// <summary>
/// 类名称：游戏数据管理类
/// 类描述： 游戏所有物品数据存储于XML文件
///		   并提供相应数据加载方法
/// </summary>
public class DataManger {

	public DataManger() {}

	//因为需要保证只有一个实例，所使用单例模式
	private static DataManger instance = null;
	//单例模式-创建同步对象
	private static readonly object syncRoot = new object();

	/// <summary>
	/// 获取该类的唯一实例化对象
	/// </summary>
	/// <returns>返回其实例化对象</returns>
	public static DataManger GetInstance() {
		// The null check sits inside the lock, so two threads calling for the first time at once
		// still end up with the same object; every later call still takes the lock.
		lock (syncRoot) //单例模式-添加同步锁
		{
			if (instance == null) {
				instance = new DataManger();
			}
		}
		// Returned outside the lock; once set, the field is never reset in this class.
		return instance;
	}

	/// <summary>
	/// 获取摩托车数量
	/// </summary>
	/// <returns>返回摩托车数量</returns>
	public int LoadMotoAmount() {
		//document of motor		文档对象
		XmlDocument xmlDoc = new XmlDocument();
		// With no resolver, the parser does not fetch external DTDs or entities that the text
		// refers to.
		xmlDoc.XmlResolver = null;

		//read the file and map the file to the fields of motorModel
		TextAsset textAsset = Resources.Load("GameConfig/MotoConfig") as TextAsset;
		// Resources.Load yields null when the asset is missing or is not text, and reading .text
		// on null throws NullReferenceException.
		xmlDoc.LoadXml(textAsset.text);
		// SelectSingleNode with a bare name looks only at the document's top level, so the root
		// element must be named Motos.
		XmlNode motos = xmlDoc.SelectSingleNode("Motos");

		// Counts every child node of Motos, so an XML comment placed among the motor elements is
		// counted too.
		return motos.ChildNodes.Count;
	}

	/// <summary>
	/// 加载摩托车数据
	/// </summary>
	/// <param name="motoId">摩托车ID</param>
	/// <returns>返回摩托车数据</returns>
	public MotorModel LoadMotoData(string motoId) {
		//the model of motor	实体对象
		MotorModel motoModel = new MotorModel();
		//document of motor		文档对象
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		
		//read the file and map the file to the fields of motorModel
		TextAsset textAsset = Resources.Load("GameConfig/MotoConfig") as TextAsset;
		xmlDoc.LoadXml(textAsset.text);
		XmlNode motos = xmlDoc.SelectSingleNode("Motos");
		// The element name is the prefix plus the id, e.g. motoId "2" selects Moto2; if none
		// exists the cast gives null and the first HasAttribute call throws
		// NullReferenceException.
		XmlElement moto = (XmlElement)motos.SelectSingleNode("Moto"+motoId);

		// Each field falls back to a fixed default only when its attribute is absent; a present
		// attribute that does not parse throws FormatException rather than using the default.
		if(moto.HasAttribute("name"))
			motoModel.SetMotoName(moto.GetAttribute("name"));
		else
			motoModel.SetMotoName("default");

		if (moto.HasAttribute("cn_name"))
			motoModel.SetMotoCNName(moto.GetAttribute("cn_name"));
		else
			motoModel.SetMotoCNName("default");

		// Numbers are parsed with the invariant culture, as the files write them.
		if(moto.HasAttribute("minSpeed"))
			motoModel.SetMinSpeed(float.Parse(moto.GetAttribute("minSpeed"), CultureInfo.InvariantCulture));
		else
			motoModel.SetMinSpeed(3.0f);

		// Defaults apply per attribute, so a motor element can override some speeds, tank or life
		// and inherit the rest.
		if(moto.HasAttribute("limitSpeed"))
			motoModel.SetLimitSpeed(float.Parse(moto.GetAttribute("limitSpeed"), CultureInfo.InvariantCulture));
		else
			motoModel.SetLimitSpeed(25.25f);

		if(moto.HasAttribute("n2oSpeed"))
			motoModel.SetN2oSpeed(float.Parse(moto.GetAttribute("n2oSpeed"), CultureInfo.InvariantCulture));
		else
			motoModel.SetN2oSpeed(39.0f);

		if(moto.HasAttribute("tank"))
			motoModel.SetMotoTank(float.Parse(moto.GetAttribute("tank"), CultureInfo.InvariantCulture));
		else
			motoModel.SetMotoTank(60.0f);

		if(moto.HasAttribute("life"))
			motoModel.SetMotoLife(float.Parse(moto.GetAttribute("life"), CultureInfo.InvariantCulture));
		else
			motoModel.SetMotoLife(50.0f);

		if(moto.HasAttribute("acceleration"))
			motoModel.SetAcceleration (float.Parse(moto.GetAttribute("acceleration"), CultureInfo.InvariantCulture));
		else
			motoModel.SetAcceleration (1.483333f); 

		if(moto.HasAttribute("deceleration"))
			motoModel.SetDeceleration (float.Parse(moto.GetAttribute("deceleration"), CultureInfo.InvariantCulture));
		else
			motoModel.SetDeceleration (7.416667f);

		// Text fields default to placeholder words such as "description" rather than empty
		// strings; skill_icon is the one that defaults to empty.
		if (moto.HasAttribute("description"))
			motoModel.SetDescription (moto.GetAttribute("description"));
		else
			motoModel.SetDescription ("description");

		if (moto.HasAttribute("cn_description"))
			motoModel.SetCn_description(moto.GetAttribute("cn_description"));
		else
			motoModel.SetCn_description("description");
			
		// Boolean.Parse accepts True or False in any letter case and throws FormatException for
		// anything else, such as 1 or yes.
		if (moto.HasAttribute("isSkill"))
			motoModel.SetIsSkill (Boolean.Parse (moto.GetAttribute ("isSkill")));
		else
			motoModel.SetIsSkill(false);

		if (moto.HasAttribute("skill_icon"))
			motoModel.SetSkillIcon (moto.GetAttribute("skill_icon"));
		else
			motoModel.SetSkillIcon ("");

		if (moto.HasAttribute("skillName"))
			motoModel.SetSkillName (moto.GetAttribute("skillName"));
		else 
			motoModel.SetSkillName ("skillName");

		if (moto.HasAttribute("cn_skillName"))
			motoModel.SetCn_skillName(moto.GetAttribute("cn_skillName"));
		else 
			motoModel.SetCn_skillName ("skillName");

		if (moto.HasAttribute("skillDesc"))
			motoModel.SetSkillDesc (moto.GetAttribute("skillDesc"));
		else
			motoModel.SetSkillDesc ("skillDesc");

		if (moto.HasAttribute("cn_skillDesc"))
			motoModel.SetCn_skillDesc(moto.GetAttribute("cn_skillDesc"));
		else
			motoModel.SetCn_skillDesc ("skillDesc");

		// Cooldown, duration and costs are whole numbers: a value like 2.5 makes int.Parse throw.
		if (moto.HasAttribute("skill_cd"))
			motoModel.SetSkillCD (int.Parse (moto.GetAttribute ("skill_cd")));
		else
			motoModel.SetSkillCD(0);

		if (moto.HasAttribute("skill_duration"))
			motoModel.SetSkillDuration (int.Parse (moto.GetAttribute ("skill_duration")));
		else
			motoModel.SetSkillDuration(0);

		if (moto.HasAttribute("unlockDesc"))
			motoModel.SetUnlockDesc (moto.GetAttribute("unlockDesc"));
		else
			motoModel.SetUnlockDesc ("unlockDesc");

		if (moto.HasAttribute("cn_unlockDesc"))
			motoModel.SetCn_unlockDesc(moto.GetAttribute("cn_unlockDesc"));
		else
			motoModel.SetCn_unlockDesc ("unlockDesc");

		if (moto.HasAttribute("need_coins"))
			motoModel.SetNeedCoins (int.Parse (moto.GetAttribute ("need_coins")));
		else
			motoModel.SetNeedCoins(0);

		if (moto.HasAttribute("need_jewel"))
			motoModel.SetNeedJewels (int.Parse (moto.GetAttribute ("need_jewel")));
		else
			motoModel.SetNeedJewels(0);

		return motoModel;
	}

	/// <summary>
	/// 加载场景障碍物数据
	/// </summary>
	/// <param name="sceneId">场景ID</param>
	/// <returns></returns>
	public StaticObstacleModel GetStaticObstacleData (string sceneId) {
		// Built from ObstacleConfig, whose Scene elements are separate from the ones in
		// SceneConfig read by GetSceneData, though both use the Scene prefix plus an id.
		StaticObstacleModel obstacleModel = new StaticObstacleModel();

		//document of Scene		文档对象
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		
		//read the file and map the file to the fields of sceneModel
		TextAsset textAsset = Resources.Load("GameConfig/ObstacleConfig") as TextAsset;
		xmlDoc.LoadXml(textAsset.text);
		XmlNode scenes = xmlDoc.SelectSingleNode("Scenes");
		XmlElement scene = (XmlElement)scenes.SelectSingleNode("Scene"+sceneId);
		
		if(scene.HasAttribute("obstacleType"))
			obstacleModel.obstacleType = scene.GetAttribute("obstacleType");
		else
			obstacleModel.obstacleType = "default";
		
		// Both time bounds default to 60, so a scene lacking them gets equal minimum and maximum.
		if(scene.HasAttribute("obstacleMinTime"))
			obstacleModel.minTime = int.Parse(scene.GetAttribute("obstacleMinTime"));
		else
			obstacleModel.minTime = 60;
		
		if(scene.HasAttribute("obstacleMaxTime"))
			obstacleModel.maxTime = int.Parse(scene.GetAttribute("obstacleMaxTime"));
		else
			obstacleModel.maxTime = 60;
		
		if(scene.HasAttribute("obstacleInitforLeft"))
			obstacleModel.leftPostion = float.Parse(scene.GetAttribute("obstacleInitforLeft"), CultureInfo.InvariantCulture);
		else
			obstacleModel.leftPostion = 0f;
		
		if(scene.HasAttribute("obstacleInitforRight"))
			obstacleModel.rightPostion = float.Parse(scene.GetAttribute("obstacleInitforRight"), CultureInfo.InvariantCulture);
		else
			obstacleModel.rightPostion = 0f;
		
		return obstacleModel;
	}

	/// <summary>
	/// 获取地图数量
	/// </summary>
	/// <returns></returns>
	public int LoadSceneAmount() {
		//document of motor		文档对象
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		
		//read the file and map the file to the fields of motorModel
		TextAsset textAsset = Resources.Load("GameConfig/SceneConfig") as TextAsset;
		xmlDoc.LoadXml(textAsset.text);
		XmlNode scenes = xmlDoc.SelectSingleNode("Scenes");
		
		// Returns one less than the number of child nodes of Scenes, e.g. 6 children give 5.
		return scenes.ChildNodes.Count - 1;
	}

	/// <summary>
	/// 加载地图数据
	/// </summary>
	/// <param name="sceneId">地图ID</param>
	/// <returns></returns>
	public SceneModel GetSceneData(string sceneId) {
		// Reads SceneConfig, the same file LoadSceneAmount counts.
		SceneModel sceneModel = new SceneModel();
		
		//document of Scene		文档对象
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		
		//read the file and map the file to the fields of sceneModel
		TextAsset textAsset = Resources.Load("GameConfig/SceneConfig") as TextAsset;
		xmlDoc.LoadXml(textAsset.text);
		XmlNode scenes = xmlDoc.SelectSingleNode("Scenes");
		// sceneId is appended as text, e.g. "3" selects Scene3, so any formatting such as leading
		// zeros must match the element names exactly.
		XmlElement scene = (XmlElement)scenes.SelectSingleNode("Scene"+sceneId);
		
		if(scene.HasAttribute("name"))
			sceneModel.scene_name = scene.GetAttribute("name");
		else
			sceneModel.scene_name = "default";

		if (scene.HasAttribute("cn_name"))
			sceneModel.scene_cnName = scene.GetAttribute("cn_name");
		else
			sceneModel.scene_cnName = "default";

		if(scene.HasAttribute("desc"))
			sceneModel.scene_desc = scene.GetAttribute("desc");
		else
			sceneModel.scene_desc = "default";

		if (scene.HasAttribute("cn_desc"))
			sceneModel.scene_cnDesc = scene.GetAttribute("cn_desc");
		else
			sceneModel.scene_cnDesc = "default";

		// Unlock cost and reward default to 0 when absent.
		if(scene.HasAttribute("unlockGold"))
			sceneModel.unlockGold = int.Parse(scene.GetAttribute("unlockGold"));
		else
			sceneModel.unlockGold = 0;

		if (scene.HasAttribute("unlockReward"))
			sceneModel.unlockReward = int.Parse(scene.GetAttribute("unlockReward"));
		else
			sceneModel.unlockReward = 0;
		
		return sceneModel;
	}

	/// <summary>
	/// 获取商城物品数据
	/// </summary>
	/// <param name="itemType">商城物品类型</param>
	/// <returns></returns>
	public ItemModel GetItemData(ItemType itemType) {
		var itemModel = new ItemModel();
		
		//document of Scene		文档对象
		var xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		
		//read the file and map the file to the fields of sceneModel
		var textAsset = Resources.Load("GameConfig/ItemConfig") as TextAsset;
		xmlDoc.LoadXml(textAsset.text);
		var items = xmlDoc.SelectSingleNode("Items");
		// The element is named after the enum member, so renaming an ItemType member requires
		// renaming its element in ItemConfig as well.
		var item = (XmlElement)items.SelectSingleNode(itemType.ToString ());
		
		if(item.HasAttribute("name"))
			itemModel.item_name = item.GetAttribute("name");
		else
			itemModel.item_name = "default";

		if (item.HasAttribute("cn_name"))
			itemModel.item_cnName = item.GetAttribute("cn_name");
		else
			itemModel.item_cnName = "default";

		if(item.HasAttribute("desc"))
			itemModel.item_desc = item.GetAttribute("desc");
		else
			itemModel.item_desc = "default";

		if (item.HasAttribute("cn_desc"))
			itemModel.item_cnDesc = item.GetAttribute("cn_desc");
		else
			itemModel.item_cnDesc = "default";

		if(item.HasAttribute("price"))
			itemModel.item_price = int.Parse(item.GetAttribute("price"));
		else
			itemModel.item_price = 0;
		
		if(item.HasAttribute("cd"))
			itemModel.item_cd = int.Parse(item.GetAttribute("cd"));
		else
			itemModel.item_cd = 0;
		
		if(item.HasAttribute("duration"))
			itemModel.item_duration = int.Parse(item.GetAttribute("duration"));
		else
			itemModel.item_duration = 0;
		
		return itemModel;
	}

	/// <summary>
	/// 获取黑名单中Boss数据
	/// </summary>
	/// <param name="bossId">Boss数据</param>
	/// <returns></returns>
	public BossModel GetBossData(string bossId) {
		var bossModel = new BossModel();

		var xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;

		// Reads BlackListConfig, whose root is Bosses with elements named Boss plus the id.
		var textAsset = Resources.Load("GameConfig/BlackListConfig") as TextAsset;
		xmlDoc.LoadXml(textAsset.text);
		var bosses = xmlDoc.SelectSingleNode ("Bosses");
		var boss = (XmlElement)bosses.SelectSingleNode("Boss"+bossId);

		if (boss.HasAttribute("name"))
			bossModel.boss_name = boss.GetAttribute("name");
		else
			bossModel.boss_name = "default";

		if (boss.HasAttribute("cn_name"))
			bossModel.boss_cnName = boss.GetAttribute("cn_name");
		else
			bossModel.boss_cnName = "default";

		if (boss.HasAttribute("gold"))
			bossModel.boss_gold = int.Parse(boss.GetAttribute("gold"));
		else
			bossModel.boss_gold = 0;

		if (boss.HasAttribute("reward"))
			bossModel.boss_reward = int.Parse(boss.GetAttribute("reward"));
		else
			bossModel.boss_reward = 0;

		if (boss.HasAttribute("reGold"))
			bossModel.boss_reGold = int.Parse(boss.GetAttribute("reGold"));
		else
			bossModel.boss_reGold = 0;

		if (boss.HasAttribute("winReward"))
			bossModel.boss_winReward = int.Parse(boss.GetAttribute("winReward"));
		else
			bossModel.boss_winReward = 0;

		if (boss.HasAttribute("distance"))
			bossModel.boss_distance = int.Parse(boss.GetAttribute("distance"));
		else
			bossModel.boss_distance = 0;

		// Icon and motor fall back to named resources rather than to "default" like the text
		// fields.
		if (boss.HasAttribute("icon"))
			bossModel.boss_icon = boss.GetAttribute("icon");
		else
			bossModel.boss_icon = "boss_icon01";

		if (boss.HasAttribute("boss_moto")) 
			bossModel.boss_moto = boss.GetAttribute("boss_moto");
		else
			bossModel.boss_moto = "moto_thunder";

		return bossModel;
	}

	/// <summary>
	/// 获取成就Model
	/// </summary>
	/// <param name="type">成就枚举</param>
	/// <returns>Model</returns>
	public AchievementModel GetAchievementData(AchievementType type) {
		var achievementModel = new AchievementModel();

		//document of Scene		文档对象
		var xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		
		//read the file and map the file to the fields of sceneModel
		var textAsset = Resources.Load("GameConfig/AchievementConfig") as TextAsset;
		xmlDoc.LoadXml(textAsset.text);
		var achievements = xmlDoc.SelectSingleNode("Achievements");
		// Same naming rule as GetItemData: the AchievementType member name is the element name.
		var achievement = (XmlElement)achievements.SelectSingleNode(type.ToString ());

		// No attribute has a default here: GetAttribute returns an empty string for a missing one,
		// so the two texts become empty while each numeric field makes its Parse throw
		// FormatException.
		achievementModel.achievement_desc = achievement.GetAttribute("desc");
		achievementModel.achievement_cnDesc = achievement.GetAttribute("cn_desc");
		achievementModel.achievement_value = float.Parse(achievement.GetAttribute("value"), CultureInfo.InvariantCulture);
		// gift_coins and gift_jewel must be integers, while value and both buffs accept decimals.
		achievementModel.gift_coins = int.Parse(achievement.GetAttribute("gift_coins"));
		achievementModel.gift_jewel = int.Parse(achievement.GetAttribute("gift_jewel"));
		achievementModel.gift_coins_buff = float.Parse(achievement.GetAttribute("gift_coins_buff"), CultureInfo.InvariantCulture);
		achievementModel.gift_reward_buff = float.Parse(achievement.GetAttribute("gift_reward_buff"), CultureInfo.InvariantCulture);

		return achievementModel;
	}

	/// <summary>
	/// 获取得分
	/// </summary>
	/// <param name="type">障碍物类型</param>
	/// <returns>Model</returns>
	public RewardModel GetRewardInfo(string type) {
		var rewardModel = new RewardModel ();
		var xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		var textAsset = Resources.Load("GameConfig/RewardConfig") as TextAsset;
		xmlDoc.LoadXml(textAsset.text);
		// Unlike the other loaders the root is ObstacleType and type is used as the element name
		// directly, with no prefix.
		var obstacleType = xmlDoc.SelectSingleNode ("ObstacleType");
		// A missing element gives null here, and the GetAttribute call below then throws
		// NullReferenceException.
		var obstacle = (XmlElement)obstacleType.SelectSingleNode(type);

		// Only min and max are read; both must be present integers.
		rewardModel.reward_min = int.Parse (obstacle.GetAttribute ("min"));
		rewardModel.reward_max = int.Parse (obstacle.GetAttribute ("max"));

		return rewardModel;
	}

	/// <summary>
	/// 获取提示信息
	/// </summary>
	/// <param name="reward">信息编号</param>
	/// <returns>消息实体</returns>
	public MessageModel GetMessageData(int reward) {
		MessageModel messageModel = new MessageModel ();
		
		//document of Scene		文档对象
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		
		//read the file and map the file to the fields of sceneModel
		TextAsset textAsset = Resources.Load("GameConfig/MessageConfig") as TextAsset;
		xmlDoc.LoadXml(textAsset.text);
		XmlNode messages = xmlDoc.SelectSingleNode("Messages");
		// reward is an int turned into text, e.g. 12 selects Message12.
		XmlElement message = (XmlElement)messages.SelectSingleNode("Message"+reward);
		
		// The four texts come back empty when their attributes are missing; nothing here throws
		// once the element exists.
		messageModel.message_title = message.GetAttribute("title");
		messageModel.message_cnTitle = message.GetAttribute("cn_title");
		messageModel.message_content = message.GetAttribute("message");
		messageModel.message_cnContent = message.GetAttribute("cn_message");
		
		return messageModel;
	}

	/// <summary>
	/// 获取任务
	/// </summary>
	/// <param name="index">任务编号</param>
	/// <returns>任务</returns>
	public MissionModel GetMissionData (int index) {
		MissionModel missionModel = new MissionModel();
		
		//document of Scene		文档对象
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		
		//read the file and map the file to the fields of sceneModel
		TextAsset textAsset = Resources.Load("GameConfig/MissionConfig") as TextAsset;
		xmlDoc.LoadXml(textAsset.text);
		XmlNode missions = xmlDoc.SelectSingleNode("Missions");
		XmlElement mission = (XmlElement)missions.SelectSingleNode("Mission"+index);
		
		missionModel.desc = mission.GetAttribute("desc");
		missionModel.cn_desc = mission.GetAttribute("cn_desc");
		// All ten counters and rewards must be present integers; the XML names coins and destroy
		// are stored in the fields conis and destory.
		missionModel.conis = int.Parse(mission.GetAttribute("coins"));
		missionModel.destory = int.Parse(mission.GetAttribute("destroy"));
		missionModel.aim = int.Parse(mission.GetAttribute("aim"));
		missionModel.magnetic = int.Parse(mission.GetAttribute("magnetic"));
		missionModel.phantom = int.Parse(mission.GetAttribute("phantom"));
		missionModel.n2o = int.Parse(mission.GetAttribute("n2o"));
		missionModel.saveMe = int.Parse(mission.GetAttribute("saveMe"));
		missionModel.mile = int.Parse(mission.GetAttribute("mile"));
		missionModel.rewardJewel = int.Parse(mission.GetAttribute("rewardJewel"));
		missionModel.rewardReward = int.Parse(mission.GetAttribute("rewardReward"));
		
		return missionModel;
	}

	/// <summary>
	/// 获取任务数量
	/// </summary>
	/// <returns>The mission count.</returns>
	public int GetMissionCount () {
		//document of motor		文档对象
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		
		//read the file and map the file to the fields of motorModel
		TextAsset textAsset = Resources.Load("GameConfig/MissionConfig") as TextAsset;
		xmlDoc.LoadXml(textAsset.text);
		XmlNode missions = xmlDoc.SelectSingleNode("Missions");
		
		// Unlike LoadSceneAmount this returns the full child count, e.g. 10 Mission elements give
		// 10.
		return missions.ChildNodes.Count;
	}

	/// <summary>
	/// 获取充值物品列表
	/// </summary>
	/// <param name="index">下标</param>
	/// <returns>充值物品</returns>
	public RechargeModel GetRechargeData(int index) {
		// Always reads RechargeConfigForAndroid; this method makes no platform check.
		RechargeModel rechargeModel = new RechargeModel ();
		
		//document of Scene		文档对象
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		
		//read the file and map the file to the fields of sceneModel
		TextAsset textAsset = Resources.Load("GameConfig/RechargeConfigForAndroid") as TextAsset;
		xmlDoc.LoadXml(textAsset.text);
		XmlNode recharges = xmlDoc.SelectSingleNode("Recharges");
		XmlElement recharge = (XmlElement)recharges.SelectSingleNode("Recharge"+index);
		
		rechargeModel.coins = int.Parse(recharge.GetAttribute("coins"));
		rechargeModel.jewel = int.Parse(recharge.GetAttribute("jewel"));
		rechargeModel.gift_coins = int.Parse(recharge.GetAttribute("gift_coins"));
		rechargeModel.gift_jewel = int.Parse(recharge.GetAttribute("gift_jewel"));
		// dollar alone is a float; rmb and the coin and jewel amounts must be integers.
		rechargeModel.dollar = float.Parse(recharge.GetAttribute("dollar"), CultureInfo.InvariantCulture);
		rechargeModel.rmb = int.Parse(recharge.GetAttribute("rmb"));
		// id is kept as the raw string, empty when absent.
		rechargeModel.id = recharge.GetAttribute("id");
		
		return rechargeModel;
	}

	/// <summary>
	/// 获取提示
	/// </summary>
	/// <returns>提示文字</returns>
	public string GetTips () {
		// Reads the file anew on each call, so showing several tips costs one parse per tip.
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		TextAsset textAsset = Resources.Load("GameConfig/TipsConfig") as TextAsset;
		xmlDoc.LoadXml(textAsset.text);
		XmlNode tips = xmlDoc.SelectSingleNode("Tips");
		// Random.Range with int arguments excludes the upper bound, so with 4 tips the index is 0
		// to 3.
		int random = UnityEngine.Random.Range(0, tips.ChildNodes.Count);
		// Picks by element name, not by position, so every index reaches an element only when the
		// tips are named Tip0 upward without gaps.
		XmlElement tip = (XmlElement)tips.SelectSingleNode("Tip" + random);

		// Only the exact string "cn" picks the Chinese text; any other value gets the English
		// attribute.
		if (Config.language.Equals("cn"))
			return tip.GetAttribute ("cn_content");
		else
			return tip.GetAttribute ("content");
	}

	/// <summary>
	/// 获取警告
	/// </summary>
	/// <param name="type">类型（0, 1, 2）</param>
	/// <returns>提示文字</returns>
	public string GetWarning (WarningType type) {
		// The tip sound plays before the file is read, so it sounds even if the lookup below then
		// throws.
		ComponentFactory.soundEffect.TipsSound ();
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		TextAsset textAsset = Resources.Load("GameConfig/Warning") as TextAsset;
		xmlDoc.LoadXml(textAsset.text);
		XmlNode warnings = xmlDoc.SelectSingleNode("Warnings");
		// Element named after the WarningType member.
		XmlElement warning = (XmlElement)warnings.SelectSingleNode (type.ToString ());

		if (Config.language.Equals("cn"))
			return warning.GetAttribute ("cn_desc");
		else
			return warning.GetAttribute ("desc");
	}
}
