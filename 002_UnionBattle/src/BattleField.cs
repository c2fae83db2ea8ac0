/*
 * Builds and replays a card battle: it creates a battle camera and one card panel per attacker and
 * defender entry in BattleInfo, then turns each server-supplied round into timed commands on a
 * BattleTimeline. Animation and effect keys are assembled from the card's side, arm type, action
 * and skill, and looked up in BattleConfig.BattleAnimationsList. Each found entry's records are
 * copied, offset by card positions and by the shared deltaFrame, and registered as create, update,
 * destroy or card-action commands. ExecuteOneRound drives playback: it handles the round at
 * curRound, registers a timeline action that calls itself again after that round's frame length,
 * and advances curRound until no round is left, then invokes end. BattleConfig, BattleInfo,
 * BattlePage and BattleUI must be set before Start, because Start builds the timeline and the
 * cards from them.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class BattleField : MyPanelBase
{
	/// <summary>
	/// When false, addBattleAnimations drops CardMove and CardStop records, so cards still get
	/// their Update commands but no card-action commands.
	/// </summary>
	public static bool EnableScale = true;
	/// <summary>
	/// Start tilts the battle camera by the negative of this angle around X.
	/// </summary>
	public static readonly float RotationX = 22.66559f;
	/// <summary>
	/// Key fragments joined to form animation and effect names in BattleAnimationsList; the command
	/// constants below are matched against BattleAnimation.Command to choose which timeline command
	/// to build.
	/// </summary>
	private const string kBoss = "Boss";
	private const string kMyCard = "MyCard";
	private const string kEnemyCard = "EnemyCard";
	private const string kAttack = "Attack";
	private const string kBeaten = "Beaten";
	private const string kMiss = "Miss";
	private const string kSkill = "Skill";
	private const string kEquipSkill = "EquipSkill";
	private const string kCardSkill = "CardSkill";
	private const string kMoldSkill = "Mold";
	private const string kEffect1 = "Effect1";
	private const string kEffect2 = "Effect2";
	private const string kDestroy = "Destroy";
	private const string kUpdate = "Update";
	private const string kCardMove = "CardMove";
	private const string kCardStop = "CardStop";
	private const string kCreateText = "CreateText";
	private const string kCreateNumber = "CreateNumber";
	private const string kCreateGoblin = "CreateGoblin";
	private const string kCreateAnimation = "CreateAnimation";
	private const string kCreateFrameSheet = "CreateFrameSheet";
	private const string kCreateParticles = "CreateParticles";

	/// <summary>
	/// Indexed with Arms - 1, so Arms must be 1 to 3; 0 or anything above 3 throws
	/// IndexOutOfRangeException in every method that builds an arm fragment.
	/// </summary>
	private string[] armTypesList;
	/// <summary>
	/// Only gates the MyDebug.Log tracing of candidate keys and created objects.
	/// </summary>
	private bool debugMode = false;

	/// <summary>
	/// The card dictionary and skilling list are created here rather than in Start, because Start's
	/// createAllCards fills battleCardsList straight away.
	/// </summary>
	public BattleField()
	{
		battleCardsList = new Dictionary<int, BattleCard> ();
		skillingCard = new List<BattleCard>();
		armTypesList = new string[] { "Bu", "Gong", "Ce" };
	}

	/// <summary>
	/// A card is a boss only if it is on the enemy side, its UseStatus is 1, and the scene is
	/// flagged as a boss scene; createAllCards uses the same UseStatus and scene test to build a
	/// BattleBossCard.
	/// </summary>
	private bool isBossCard(BattleCard card)
	{
		if (card.isMyCard) {
			return false;//自己的card一定不是
		}
		if (card.BattleCardInfo.UseStatus != 1) {
			return false;//使用状态不对一定不是
		}
		//然后是否是boss skin 是否有
		return isBossScene;
	}
	//获得card的类型，自己的还是对方的
	private string getCardType (BattleCard bc)
	{
		// The boss test runs first, so an enemy boss gets the "Boss" prefix instead of
		// "EnemyCard"; this prefix is the leading fragment of most animation and effect keys.
		string cardType = string.Empty;
		if(isBossCard(bc))
		{
			cardType = kBoss;
		}else if (bc.isMyCard)
		{
			cardType = kMyCard;
		}else
		{
			cardType = kEnemyCard;
		}
		return cardType;
	}
	//获得普通攻击动画名称
	private string getCardAttackAnimName(BattleCard bcAttacker)
	{
		// For example, an enemy non-boss card with Arms 2 yields "EnemyCardGongAttack"; this name
		// is used directly without the fallback search in getEffectName.
		string cardType = getCardType(bcAttacker);
		string armName = armTypesList[bcAttacker.BattleCardInfo.Arms-1];
		return cardType+armName+kAttack;
	}
	//获得必杀技攻击动画名称
	private string getCardSkillAttackAnimName(BattleCard bcAttacker)
	{
		string cardType = getCardType(bcAttacker);
		// Skill attack names ignore arm type; for example "MyCardSkillAttack".
		return cardType+"SkillAttack";
	}
	//获得装备技能攻击动画名称
	private string getCardEquipSkillAttackAnimName(BattleCard bcAttacker)
	{
		string cardType = getCardType(bcAttacker);
		// Same shape as the skill attack name, for example "BossEquipSkillAttack".
		return cardType+"EquipSkillAttack";
	}
	//获得卡牌受击动画名称
	private string getCardBeatenAnimName(BattleCard card)
	{
		// For example, a boss card gives "BossBeaten"; addBattleAnimations silently plays nothing
		// if the key is absent.
		return getCardType(card)+kBeaten;
	}
	//获得卡牌miss动画名称
	private string getCardMissAnimName(BattleCard card)
	{
		return getCardType(card)+kMiss;
	}
	//获得攻击特效名称(普通攻击带技能时)
	private string getAttackEffectName(BattleCard bcAttacker,int skillId)
	{
		// The skill fragment comes from getSkillName, so a plain attack with skillId 0 contributes
		// no skill text; my card with Arms 1 first tries "MyCardAttackBuEffect1".
		string cardType = getCardType(bcAttacker);
		string armName = armTypesList [bcAttacker.BattleCardInfo.Arms - 1];
		string skillName = getSkillName(skillId);
		string effectName = kEffect1;
		return getEffectName (cardType, kAttack, armName, skillName, effectName);
	}
	//必杀技攻击特效名称
	private string getSkillAttackEffectName(BattleCard bcAttacker)
	{
		string cardType = getCardType(bcAttacker);
		return cardType+"SkillAttackEffect1";
	}
	//装备技能攻击特效名称
	private string getEquipSkillAttackEffectName(BattleCard bcAttacker)
	{
		string cardType = getCardType(bcAttacker);
		return cardType+"SkillAttackEffect2";
	}
	//获取受击特效名称
	private string getBeatenEffectName(BattleCard bcAttacker,BattleCard bcBeaten,int skillId)
	{
		// The prefix comes from the beaten card but the arm fragment comes from the attacker, so a
		// boss hit by a Ce attacker first tries "BossBeatenCe...Effect1".
		string cardType = getCardType(bcBeaten);//beaten只用关心受击，不用关心攻击方是谁
		string armName = armTypesList [bcAttacker.BattleCardInfo.Arms - 1];
		string skillName = getSkillName(skillId);
		string effectName = kEffect1;

		return getEffectName (cardType, kBeaten, armName, skillName, effectName);
	}
	//获取特效起点到终点需要的displacement
	private string getAttackerToBeatenEffectName(BattleCard bcAttacker,int skillId)
	{
		// Same lookup as getAttackEffectName but with Effect2; Play spawns it through the two-card
		// addBattleEffects so it is placed and turned between the two cards.
		string cardType = getCardType(bcAttacker);
		string armName = armTypesList [bcAttacker.BattleCardInfo.Arms - 1];
		string skillName = getSkillName(skillId);
		string effectName = kEffect2;
		return getEffectName (cardType, kAttack, armName, skillName, effectName);
	}

	//根据skill id获得skill name
	private static string getSkillName(int skillId)
	{
		// Ids above 1000 keep their offset, for example 1005 gives "CardSkill5"; ids 1 to 1000 all
		// collapse to "Skill"; zero or negative ids add no skill fragment to the key.
		if (skillId > 1000)
		{
			return kCardSkill + (skillId - 1000);
		}else if (skillId > 0)
		{
			return kSkill;
		}else
		{
			return string.Empty;
		}
	}
	//根据cardType，actionName，armName，skillName，effectName拼接上名称,看是否有资源没有就依次减少
	private string getEffectName(string cardType,string actionName,string armName,string skillName,string effectName)
	{
		// Tries five keys from most to least specific and returns the first present in
		// BattleAnimationsList. With cardType "MyCard", action "Attack", arm "Bu" and no skill,
		// the candidates are MyCardAttackBuEffect1 (twice, since the skill fragment is empty),
		// AttackBuEffect1, AttackEffect1, then AttackBuEffect1 again.
		string effectResName = cardType+actionName+armName+skillName+effectName;
		if(debugMode) MyDebug.Log (effectResName);
		if(battleConfig.BattleAnimationsList.ContainsKey(effectResName))
		{
			return effectResName;
		}

		// Second try drops the skill fragment but keeps the card-side prefix.
		effectResName = cardType+actionName+armName+effectName;
		if(debugMode) MyDebug.Log (effectResName);
		if(battleConfig.BattleAnimationsList.ContainsKey(effectResName))
		{
			return effectResName;
		}

		// Third try drops the card-side prefix, keeping action, arm and skill.
		effectResName = actionName+armName+skillName+effectName;
		if(debugMode) MyDebug.Log (effectResName);
		if(battleConfig.BattleAnimationsList.ContainsKey(effectResName))
		{
			return effectResName;
		}

		// Fourth try drops the arm fragment as well as the prefix.
		effectResName = actionName+skillName+effectName;
		if(debugMode) MyDebug.Log (effectResName);
		if(battleConfig.BattleAnimationsList.ContainsKey(effectResName))
		{
			return effectResName;
		}

		// Last try keeps only action, arm and effect.
		effectResName = actionName+armName+effectName;
		if(debugMode) MyDebug.Log (effectResName);
		if(battleConfig.BattleAnimationsList.ContainsKey(effectResName))
		{
			return effectResName;
		}

		if(debugMode) MyDebug.Log ("no animation");
		// Callers pass this result on to the add methods, whose ContainsKey check decides whether
		// anything is played.
		return string.Empty;
	}
	/// <summary>
	/// Ids 1 to 8 build "Beaten" + arm + "Mold" + "Effect2"; ids 11 to 18 drop the arm and use
	/// "YuanGuMold" instead. A prefix is added only when the beaten card is a boss, and then it is
	/// the attacker's type. For example, a non-boss hit by a Gong attacker with id 3 first tries
	/// "BeatenGongMoldEffect2". For any other id every fragment stays empty.
	/// </summary>
	private string getMoldSkillEffectName(BattleCard bcAttacker,BattleCard bcBeaten,int skillId)
	{
		string prefixName = string.Empty;
		string actionName = string.Empty;
		string armName =  string.Empty;
		string skillName = string.Empty;
		string effectName = string.Empty;
		if(skillId >= 1 && skillId <= 8)
		{
			if(isBossCard(bcBeaten))
			{
				prefixName = getCardType(bcAttacker);
			}
			actionName = kBeaten;
			armName = armTypesList[bcAttacker.BattleCardInfo.Arms-1];
			skillName = kMoldSkill;
			effectName = kEffect2;
		}else if(skillId >= 11 && skillId <= 18)
		{
			if(isBossCard(bcBeaten))
			{
				prefixName = getCardType(bcAttacker);
			}
			actionName = kBeaten;
			armName = string.Empty;
			skillName = getMoldNameById(skillId) + kMoldSkill;
			effectName = kEffect2;
		}
		return getEffectName(prefixName,actionName,armName,skillName,effectName);
	}
	/// <summary>
	/// Only ids 11 to 18 have a name ("YuanGu"); any other id returns an empty string.
	/// </summary>
	private string getMoldNameById(int id)
	{
		string moldName = string.Empty;
		if(id >= 11 && id <= 18)
		{
			moldName = "YuanGu";
		}
		return moldName;
	}
	//动画的起点和终点都是自己，本地控制源坐标，目标坐标拼上本地
	private void addBattleAnimations(BattleCard card,string cardAnimName)
	{
		// Animations move the card itself: the card's own GameObject is registered with the
		// timeline, and each Update record becomes a BCUpdate and each CardMove or CardStop record
		// becomes a BCCardAction on that object. Positions are not offset here, unlike in the
		// effect methods.
		if (!battleConfig.BattleAnimationsList.ContainsKey(cardAnimName))//use effectName may not contains in effect files
		{
			return;
		}
		if(debugMode) MyDebug.Log ("play effect: " + cardAnimName);
		// RegistObject ties the id to an existing object, whereas the effect methods take a fresh
		// id from NextObjectId for an object their create command will spawn.
		int objectId = timeline.RegistObject (card.gameObject);
		Dictionary<int,BattleAnimation> frameCMDsDic = battleConfig.BattleAnimationsList[cardAnimName];
		foreach(var t in frameCMDsDic.Values)
		{
			if(t.Command == kUpdate)
			{
				addUpdateCommand (objectId, t);
			}else if(t.Command == kCardMove || t.Command == kCardStop)
			{
				// With scaling disabled, the card-move records are skipped without logging.
				if(!EnableScale)
				{
					continue;
				}
				addCardActionCommand (objectId, t);
			}else
			{
				MyDebug.LogError ("unknown command");
			}
		}
	}
	//effect拿到具体坐标就好了，都是相对坐标了，但每一帧都要同步坐标
	private void addBattleEffects(BattleCard bcAttacker,BattleCard bcBeaten,string a2bEffectName)
	{
		
		// Attacker-to-target effects: one fresh object id is shared by every record of the entry,
		// so the create, update and destroy commands built from it all address the same spawned
		// object.
		if (!battleConfig.BattleAnimationsList.ContainsKey (a2bEffectName))//use effectName may not contains in effect files
		{
			return;
		}
		if(debugMode) MyDebug.Log ("play effect: " + a2bEffectName);
		int objectId = timeline.NextObjectId ();
		Dictionary<int,BattleAnimation> frameCMDsDic = battleConfig.BattleAnimationsList[a2bEffectName];
		
		foreach(var t in frameCMDsDic.Values)
		{
			addBattleEffect(objectId,bcAttacker,bcBeaten,t);
		}
	}

	private void addBattleEffect(int objectId,BattleCard bcAttacker, BattleCard bcBeaten, BattleAnimation animation)
	{
		//新建一个effecttion的拷贝用层，保证启动位置的意义
		BattleAnimation effectAnimation = new BattleAnimation (animation);
		//对战场offset源坐标（如果是动画）,对目标位置和源位置之差的offset目标（如果是）
		Vector3 sourceCardPositon = bcAttacker.transform.localPosition;//attacker
		Vector3 targetCardPositon = bcBeaten.transform.localPosition;//bcAttack ,bcBeaten
		
		if(animation.Command == kCreateGoblin)
		{
			// Goblin effects start at the attacker and are turned toward the target by Atan2(sx -
			// tx, ty - sy) in degrees added to Z. A target straight above gives 0; a target
			// directly to the right gives Atan2(negative, 0) = -90.
			effectAnimation.Position = effectAnimation.Position + sourceCardPositon;
			//增加角度旋转使得动画朝向目标
			double angle = System.Math.Atan2(sourceCardPositon.x - targetCardPositon.x,targetCardPositon.y - sourceCardPositon.y) / System.Math.PI * 180; 
			effectAnimation.Rotation.z = effectAnimation.Rotation.z + (float)angle;
			addCreateGoblinCommand (objectId, effectAnimation);
		}else if(animation.Command == kCreateFrameSheet)
		{
			// Frame sheets also start at the attacker; only the "BattlePage/feng/feng" sheet keeps
			// its authored rotation, and every other sheet gets the same turn toward the target.
			effectAnimation.Position = effectAnimation.Position + sourceCardPositon;
			//麒麟斩给一个旋转正向，所以不给减45度
			if(animation.ResourceName == "BattlePage/feng/feng")
			{
				
			}else
			{
				//增加角度旋转使得动画朝向目标
				double angle = System.Math.Atan2(sourceCardPositon.x - targetCardPositon.x,targetCardPositon.y - sourceCardPositon.y) / System.Math.PI * 180; 
				effectAnimation.Rotation.z = effectAnimation.Rotation.z + (float)angle;
			}
			
			addCreateFrameSheetCommand(objectId,effectAnimation);
		}else if(animation.Command == kCreateParticles)
		{
			// "Particles/hit_jian" is placed at the target and every other particle at the
			// attacker. Only the three named particle resources are rotated toward the target.
			if(animation.ResourceName != "Particles/hit_jian")//此动画的起始位置在攻击者的身上
			{
				effectAnimation.Position = effectAnimation.Position + sourceCardPositon;
			}else
			{
				effectAnimation.Position = effectAnimation.Position + targetCardPositon;
			}
			
			if(animation.ResourceName == "Particles/attack_jian" || animation.ResourceName == "Particles/attack_fire" || animation.ResourceName == "Particles/hit_jian")
			{
				//增加角度旋转使得动画朝向目标
				double angle = System.Math.Atan2(sourceCardPositon.x - targetCardPositon.x,targetCardPositon.y - sourceCardPositon.y) / System.Math.PI * 180; 
				effectAnimation.Rotation.z = effectAnimation.Rotation.z + (float)angle;
			}
			addCreateParticlesCommand(objectId, effectAnimation);
		}else if(animation.Command == kDestroy)
		{
			// Destroy commands need only the object id and the start frame; no position offset
			// applies.
			addDestroyCommand(objectId, effectAnimation);
		}else if(animation.Command == kUpdate)
		{
			//受击者脚下
			effectAnimation.Position = effectAnimation.Position + targetCardPositon - sourceCardPositon;
			// Update records are shifted by the attacker-to-target displacement. For example, with
			// the attacker at (0,0), the target at (100,50) and an authored (0,0), the update
			// position becomes (100,50).
			addUpdateCommand (objectId, effectAnimation);
		}else
		{
			MyDebug.LogError ("unknown command");
		}
	}
	//粒子的创建命令 
	private void addCreateParticlesCommand(int objectId,BattleAnimation animation)
	{
		BCCreateParticles createParticlesCommand = new BCCreateParticles ();
		createParticlesCommand.ObjectId = objectId;
		createParticlesCommand.resourcePath = animation.ResourceName;
		// Every command builder adds deltaFrame, so commands registered while Play has set a
		// lead-in (53 for a card skill, 70 for an equip skill, plus 15 per defender skill) start
		// that many frames later than authored.
		createParticlesCommand.StartFrame = animation.StartFrame + deltaFrame;
		createParticlesCommand.Position = animation.Position;
		createParticlesCommand.Scale = animation.Scale;
		createParticlesCommand.Rotation = animation.Rotation;
		createParticlesCommand.FrameNum = animation.FrameNum;
		createParticlesCommand.Color = animation.Color;
		timeline.RegistCommand (createParticlesCommand);
	}

	//创建帧表动画的创建命令 
	private void addCreateFrameSheetCommand(int objectId,BattleAnimation animation)
	{
		BCCreateFrameSheet createFrameSheetCommand = new BCCreateFrameSheet ();
		createFrameSheetCommand.ObjectId = objectId;
		createFrameSheetCommand.FrameSheetName = animation.ResourceName;
		createFrameSheetCommand.FrameNum = animation.FrameNum;
		// The record stores looping as an int; only 1 enables looping.
		createFrameSheetCommand.CanLoop = (animation.CanLoop == 1);
		createFrameSheetCommand.Speed = animation.Speed;
		createFrameSheetCommand.StartFrame = animation.StartFrame + deltaFrame;
		createFrameSheetCommand.Position = animation.Position;
		createFrameSheetCommand.Scale = animation.Scale;
		createFrameSheetCommand.Rotation = animation.Rotation;
		createFrameSheetCommand.Color = animation.Color;
		timeline.RegistCommand (createFrameSheetCommand);
	}

	//创建文字的特效
	private void addTextEffects(BattleCard card,string effectName, string text)
	{
		// Text effects follow the same pattern as number effects: look up the key, take one fresh
		// object id, and build a command per record.
		if (!battleConfig.BattleAnimationsList.ContainsKey(effectName))//use effectName may not contains in effect files
		{
			return;
		}
		if(debugMode) MyDebug.Log ("effect: " + effectName);
		int objectId = timeline.NextObjectId ();
		Dictionary<int,BattleAnimation> frameCMDsDic = battleConfig.BattleAnimationsList[effectName];
		foreach(var t in frameCMDsDic.Values)
		{
			addTextEffect(objectId,card,t,text);
		}
	}

	private void addTextEffect(int objectId,BattleCard card,  BattleAnimation animation, string text)
	{
		// Only CreateText is offset to the card; Update records keep their authored positions,
		// unlike the two-card overload which shifts updates by the displacement.
		BattleAnimation effectAnimation = new BattleAnimation (animation);
		if(animation.Command == kCreateText)
		{
			if (debugMode) {
				MyDebug.Log ("CreateNumber: " + card.name + " " + card.transform.localPosition);
				MyDebug.Log ("ObjId: " + objectId);
			}
			effectAnimation.Position = effectAnimation.Position + card.transform.localPosition;
			addCreateTextCommand(objectId, effectAnimation, text);
		}else if(animation.Command == kDestroy)
		{
			addDestroyCommand(objectId, effectAnimation);
		}else if(animation.Command == kUpdate)
		{
			addUpdateCommand (objectId, effectAnimation);
		}else
		{
			MyDebug.LogError ("unknown command");
		}
	}

	//创建数字的特效
	private void addNumberEffects(BattleCard card,string effectName, string number)
	{
		// Number popups use one new object id per call, so repeated calls on one card create
		// separate objects.
		if (!battleConfig.BattleAnimationsList.ContainsKey(effectName))//use effectName may not contains in effect files
		{
			return;
		}
		if(debugMode) MyDebug.Log ("play effect: " + effectName);
		int objectId = timeline.NextObjectId ();
		Dictionary<int,BattleAnimation> frameCMDsDic = battleConfig.BattleAnimationsList[effectName];
		foreach(var t in frameCMDsDic.Values)
		{
			addNumberEffect(objectId,card,t,number);
		}
	}

	private void addNumberEffect(int objectId,BattleCard card, BattleAnimation animation,string number)
	{
		// The number string is passed through unchanged, so callers can send signed values such as
		// "-120" or coded strings such as "gj10p" meant for the number texture.
		BattleAnimation effectAnimation = new BattleAnimation (animation);
		if(animation.Command == kCreateNumber)
		{
			if (debugMode) {
				MyDebug.Log ("CreateNumber: " + card.name + " " + card.transform.localPosition);
				MyDebug.Log ("ObjId: " + objectId);
			}
			effectAnimation.Position = effectAnimation.Position + card.transform.localPosition;
			addCreateNumberCommand(objectId, effectAnimation, number);
		}else if(animation.Command == kDestroy)
		{
			addDestroyCommand(objectId, effectAnimation);
		}else if(animation.Command == kUpdate)
		{
			addUpdateCommand (objectId, effectAnimation);
		}else
		{
			MyDebug.LogError ("unknown command");
		}
	}

	//effect拿到具体坐标就好了，都是相对坐标了，但每一帧都要同步坐标
	private void addBattleEffects(BattleCard card,string effectName)
	{
		// Single-card effects: every create record is offset by the card's position, with no
		// rotation toward any target.
		if (!battleConfig.BattleAnimationsList.ContainsKey (effectName))//use effectName may not contains in effect files
		{
			return;
		}
		if(debugMode) MyDebug.Log ("play effect: " + effectName);
		int objectId = timeline.NextObjectId ();
		Dictionary<int,BattleAnimation> frameCMDsDic = battleConfig.BattleAnimationsList[effectName];
		foreach(var t in frameCMDsDic.Values)
		{
			addBattleEffect(objectId,card,t);
		}
	}

	private void addBattleEffect(int objectId,BattleCard card,  BattleAnimation animation)
	{
		// Update and Destroy records are not offset; all four create kinds are placed relative to
		// this one card.
		BattleAnimation effectAnimation = new BattleAnimation (animation);

		if(animation.Command == kCreateGoblin)
		{
			effectAnimation.Position = effectAnimation.Position + card.transform.localPosition;
			addCreateGoblinCommand(objectId, effectAnimation);
		}else if(animation.Command == kCreateAnimation)
		{
			effectAnimation.Position = effectAnimation.Position + card.transform.localPosition;
			addCreateAnimationCommand(objectId,effectAnimation);
		}else if(animation.Command == kCreateParticles)
		{
			effectAnimation.Position = effectAnimation.Position + card.transform.localPosition;
			addCreateParticlesCommand(objectId, effectAnimation);
		}else if(animation.Command == kDestroy)
		{
			addDestroyCommand(objectId, effectAnimation);
		}else if(animation.Command == kUpdate)
		{
			addUpdateCommand (objectId, effectAnimation);
		}else if(animation.Command == kCreateFrameSheet)
		{
			effectAnimation.Position = effectAnimation.Position + card.transform.localPosition;
			addCreateFrameSheetCommand(objectId,effectAnimation);
		}else
		{
			MyDebug.LogError ("unknown command");
		}
	}

	//动画的创建命令 
	private void addCreateAnimationCommand(int objectId,BattleAnimation animation)
	{
		// AnimationName takes the record's ResourceName; like the other builders, it copies
		// transform and color and applies the current deltaFrame.
		BCCreateAnimation createAnimationCommand = new BCCreateAnimation ();
		createAnimationCommand.ObjectId = objectId;
		createAnimationCommand.AnimationName = animation.ResourceName;
		createAnimationCommand.StartFrame = animation.StartFrame + deltaFrame;
		createAnimationCommand.Position = animation.Position;
		createAnimationCommand.Scale = animation.Scale;
		createAnimationCommand.Rotation = animation.Rotation;
		createAnimationCommand.Color = animation.Color;
		timeline.RegistCommand (createAnimationCommand);
	}
	//创建数字的命令
	private void addCreateNumberCommand(int objectId,BattleAnimation animation,string number)
	{
		// TextureName comes from ResourceName and Number holds the string to render, not a numeric
		// value.
		BCCreateNumber numCommand = new BCCreateNumber ();
		numCommand.ObjectId = objectId;
		numCommand.TextureName = animation.ResourceName;//texture name
		numCommand.Number = number;

		numCommand.StartFrame = animation.StartFrame + deltaFrame;
		numCommand.Position = animation.Position;
		numCommand.Scale = animation.Scale;
		numCommand.Rotation = animation.Rotation;
		numCommand.Color = animation.Color;
		timeline.RegistCommand (numCommand);
	}
	//创建文字的命令
	private void addCreateTextCommand(int objectId,BattleAnimation animation,string text)
	{
		// Text commands carry no resource name, only the string and the copied transform and
		// color.
		BCCreateText numCommand = new BCCreateText ();
		numCommand.ObjectId = objectId;
		numCommand.Text = text;
		
		numCommand.StartFrame = animation.StartFrame + deltaFrame;
		numCommand.Position = animation.Position;
		numCommand.Scale = animation.Scale;
		numCommand.Rotation = animation.Rotation;
		numCommand.Color = animation.Color;
		timeline.RegistCommand (numCommand);
	}
	//摧毁动画的命令
	private void addDestroyCommand(int objectId,BattleAnimation animation)
	{
		// Only the id and the delayed start frame are needed to remove the spawned object.
		BCDestroy destroyCommand = new BCDestroy ();
		destroyCommand.ObjectId = objectId;
		destroyCommand.StartFrame = animation.StartFrame + deltaFrame;
		timeline.RegistCommand (destroyCommand);
	}
	//龙魂动画的创建命令 
	private void addCreateGoblinCommand(int objectId,BattleAnimation animation)
	{
		// Goblin commands take the resource name as TextureName.
		BCCreateGoblin createGoblinCommand = new BCCreateGoblin ();
		createGoblinCommand.ObjectId = objectId;
		createGoblinCommand.TextureName = animation.ResourceName;
		createGoblinCommand.StartFrame = animation.StartFrame + deltaFrame;
		createGoblinCommand.Position = animation.Position;
		createGoblinCommand.Scale = animation.Scale;
		createGoblinCommand.Rotation = animation.Rotation;
		createGoblinCommand.Color = animation.Color;
		timeline.RegistCommand (createGoblinCommand);
	}
	//跟新的命令 
	private void addUpdateCommand(int objectId,BattleAnimation animation)
	{
		// FrameNum is copied alongside the start frame, so the update spans that many frames.
		BCUpdate updateCommand = new BCUpdate ();
		updateCommand.ObjectId = objectId;
		//开始帧
		updateCommand.StartFrame = animation.StartFrame + deltaFrame;
		//帧数量
		updateCommand.FrameNum = animation.FrameNum;
		updateCommand.Position = animation.Position;
		updateCommand.Scale = animation.Scale;
		updateCommand.Rotation = animation.Rotation;
		updateCommand.Color = animation.Color;
		timeline.RegistCommand (updateCommand);
	}
	private void addCardActionCommand(int objectId,BattleAnimation animation)
	{
		// ActionName is the record's Command string itself, so it is either "CardMove" or
		// "CardStop".
		BCCardAction updateCommand = new BCCardAction ();
		updateCommand.ObjectId = objectId;
		updateCommand.StartFrame = animation.StartFrame + deltaFrame;
		updateCommand.ActionName = animation.Command;//action name表示是哪种card action
		timeline.RegistCommand (updateCommand);
	}

	/// <summary>
	/// Read by Start through createAllCards, so it must be assigned before Start runs.
	/// </summary>
	public BattleConfig BattleConfig {
		get { return battleConfig; }
		set { battleConfig = value; }
	}

	public BattleInfo BattleInfo {
		get { return battleInfo; }
		set { battleInfo = value; }
	}
	/// <summary>
	/// Read both when cards are built and on every later prefix lookup, so changing it after Start
	/// changes the key prefixes without rebuilding the cards.
	/// </summary>
	private bool isBossScene = false;

	public bool IsBossScene {
		get { return isBossScene; }
		set { isBossScene = value; }
	}

	/// <summary>
	/// The round key ExecuteOneRound looks up next; setting it lets playback start or resume at any
	/// round.
	/// </summary>
	public int CurRound { get {return curRound; } set { curRound = value; } }

	/// <summary>
	/// Write-only; Play uses it for round display and end calls End on it.
	/// </summary>
	public BattlePage BattlePage {

		set { battlePage = value; }
	}


	/// <summary>
	/// Write-only parent for dialogs and skill panels created during rounds.
	/// </summary>
	public BattleUI BattleUI {
		set { battleUI = value; }
	}

	/// <summary>
	/// Created in Start as a separate root object and destroyed in OnDestroy.
	/// </summary>
	public Camera cameraBattle;

	public override void Start ()
	{
		base.Start ();
		// The camera clears only depth and has depth -2, so it renders before any higher-depth
		// cameras without wiping their image. It and the field both sit at x = 300.
		GameObject cameraObject = new GameObject ("CameraBattle");

		cameraBattle = cameraObject.AddComponent<Camera>();
		cameraBattle.transform.position = new Vector3 (300, -76.914f, -151.9944f);
		cameraBattle.transform.Rotate(new Vector3 (-RotationX, 0, 0));
		cameraBattle.clearFlags = CameraClearFlags.Depth;
		cameraBattle.depth = -2;//2,1,0,-1,-2,
		transform.localPosition = new Vector3 (300, -3, 0);
		// The timeline exists only from here on; Update checks it for null, and all add methods
		// use it, so they must not run before Start.
		timeline = new BattleTimeline();
		timeline.Parent = gameObject;
		createAllCards();
	}

	/// <summary>
	/// The camera is not a child of this panel, so it would outlive the field unless destroyed
	/// explicitly.
	/// </summary>
	private void OnDestroy()
	{
		GameObject.Destroy (cameraBattle.gameObject);
	}

	//根据battle info创建所有头像（传字典）
	private void createAllCards()
	{
		// Attackers become own cards placed at BattleConfig.Attacker[index], and indices 6 and 7
		// get a small tilt. Defenders become boss cards when the scene is a boss scene and
		// UseStatus is 1; otherwise they become ordinary enemy cards. Every card is stored in
		// battleCardsList by its card ID.
		BattleCard bc;
		foreach (int index in BattleInfo.attackCards.Keys)
		{
			BattleCardPosition cardPosition = BattleConfig.Attacker [index];
			bc = createCard (BattleInfo.attackCards [index], cardPosition, true, index);
			if (index == 6) {
				bc.transform.Rotate (new Vector3 (0f, -1f, 0f));//卡牌右倾，让眼睛有聚焦感
			} else if (index == 7) {
				bc.transform.Rotate (new Vector3 (1.25f, 0f, 0f));//卡牌右倾，让眼睛有聚焦感
			}
		}
		foreach (int index in BattleInfo.defenseCards.Keys)
		{
			BattleCardPosition cardPosition = BattleConfig.Defender [index];
			BattleCardInfo cardInfo = BattleInfo.defenseCards [index];
			//boss default off
			if(isBossScene && cardInfo.UseStatus == 1)
			{
				// Boss cards take the configured position directly and are tilted 357 degrees
				// around X.
				BattleBossCard bossBC = createBossCard (cardInfo, cardPosition.Position, false,index);
				bossBC.transform.Rotate (new Vector3 (357f, 0f, 0f));//翘起来为了留出让人说话的时间
			}else
			{
				bc = createCard (cardInfo, cardPosition, false,index);
			}
		}
	}

	//创建一个card（传list）
	private BattleCard createCard(BattleCardInfo info,BattleCardPosition pos,bool isMyCard,int index)
	{
		// translate zeroes z, so every card sits on the field plane.
		BattleCard bc = CreatePanel<BattleCard>(transform, translate (pos.Position));

		bc.setCardInfo(info);
		// Dictionary.Add throws ArgumentException if two cards share an ID; every later lookup by
		// DID, AID or MoveID relies on this map.
		battleCardsList.Add (info.ID,bc);
		// The name reads "Attack: site" for own cards and "Defender: site" for enemy cards.
		bc.name = string.Format ("{0}: {1}", isMyCard ? kAttack : "Defender", info.Site);
		bc.isMyCard = isMyCard;
		bc.battleIdx = index;
		return bc;
	}
	//创建一个card（传list）
	private BattleBossCard createBossCard(BattleCardInfo info,Vector3 pos,bool isMyCard,int index)
	{
		// Same registration as createCard, but the position is a raw Vector3 and the name uses the
		// "Boss" prefix.
		BattleBossCard bc = CreatePanel<BattleBossCard>(transform, translate (pos));
		bc.setCardInfo(info);
		battleCardsList.Add (info.ID,bc);
		bc.name = string.Format ("{0}: {1}", kBoss, info.Site);
		bc.isMyCard = isMyCard;
		bc.battleIdx = index;
		return bc;
	}
	private Vector3 translate(Vector3 pos)
	{
		// Vector3 is a struct, so zeroing z changes only the local copy.
		pos.z = 0;
		return pos;
	}

	protected override void Update()
	{
		// Advancing the timeline each frame fires its registered commands and actions, including
		// the action that triggers the next round.
		base.Update();
		if(timeline != null)
		{
			timeline.Update ();
		}
	}
	private void afterMoveCard(BattleCard battleCard)
	{
	}
	//执行一个回合
	public void ExecuteOneRound()
	{
		// Each call handles one round and schedules the next call on the timeline, which forms the
		// playback loop. When curRound has no entry, end is invoked by name after one second.
		if(battleInfo.round.ContainsKey(curRound)){
			BattleRoundInfo oneRoundInfo = battleInfo.round [curRound];
			// An empty Command marks a combat round: Play returns its frame length, and that
			// delays the next call.
			if (string.IsNullOrEmpty(oneRoundInfo.Command))
			{
				int timeLength = Play(oneRoundInfo);
				BattleAction ba = new BattleAction (timeLength, ExecuteOneRound);
				timeline.RegistAction (ba); //下一帧控制下一回
				curRound++;
			}else
			{
				// Scripted rounds use no lead-in, so their commands start at their authored
				// frames.
				deltaFrame = 0;
				//0帧开始上移就是31帧结束
				if (oneRoundInfo.Command == "MoveUp")
				{
					// Each listed defender plays the "MoveUp" card animation, and the next round
					// follows after 34 frames.
					foreach (DefenderCardInfo item in oneRoundInfo.DCards.Values)
					{
						BattleCard card = battleCardsList [item.DID];

						addBattleAnimations(card, "MoveUp");
					}
					BattleAction ba = new BattleAction (34, ExecuteOneRound);
					timeline.RegistAction (ba); //下一帧控制下一回
					curRound++;
				}else if (oneRoundInfo.Command == "MoveDown")
				{
					// Mirrors MoveUp with the "MoveDown" animation and the same 34-frame wait.
					foreach (DefenderCardInfo item in oneRoundInfo.DCards.Values)
					{
						BattleCard card = battleCardsList [item.DID];

						addBattleAnimations(card,"MoveDown");
					}
					BattleAction ba = new BattleAction (34, ExecuteOneRound);
					timeline.RegistAction (ba); //下一帧控制下一回
					curRound++;
				}else if (oneRoundInfo.Command.StartsWith("Talk"))
				{
					//Talk用来截取string.format(
					string chatStr = oneRoundInfo.Command.Substring(5);

					//this is a talk

					#region 查表替换聊天内容
					string preTxt = edStr.Inst.GetStr(chatStr);
					// Substring(5) skips "Talk" plus one more character, so a Command that is
					// exactly "Talk" throws ArgumentOutOfRangeException. The remainder is a string
					// key looked up through edStr.Inst.GetStr, and "[Username]" is replaced with
					// the player's nickname.
					preTxt = preTxt.Replace ("[Username]", GameDataMng.UserInfo.NickName);
					#endregion

					// The speaker is the round's AID card, and its portrait comes from CardAllInfo
					// via the card's CID. The dialog is destroyed after 2 seconds, while the next
					// round waits FramePerRound + 45 frames.
					BattleCard bc = battleCardsList [oneRoundInfo.AID];
					int cardIdFromServer = bc.BattleCardInfo.CID;
					CardOrgAttr cardOrgAttr = GameDataMng.GameInfo.CardAllInfo[cardIdFromServer];

					BattleDialog diag = CreatePanel<BattleDialog> (battleUI.transform, Vector3.zero);

					diag.Init (cardOrgAttr.Image, preTxt, !bc.isMyCard);
					diag.gameObject.AddComponent<DestroyAtTime> ().Init (2f);

					//end of talk
					BattleAction ba = new BattleAction (battleConfig.FramePerRound + 45, ExecuteOneRound);//2.2+1.3
					timeline.RegistAction (ba); //下一帧控制下一回
					curRound++;
				}else if(oneRoundInfo.Command == "SkillsBeforeCombat")
				{
					// Every listed equip skill id is looked up in EquipSkill, so each one must
					// exist there. Only id 72 shows anything: a "DefendSkill" text with the skill
					// name and the "jinzhonghuti" effect. The next round follows after 30 frames.
					foreach (DefenderCardInfo item in oneRoundInfo.DCards.Values)
					{
						BattleCard card = battleCardsList [item.DID];

						foreach (int sid in item.SID.Values)
						{
							string skillName =  GameDataMng.GameInfo.EquipSkill[sid].Name;
							if(sid == 72)
							{
								addTextEffects (card, "DefendSkill", skillName);
								addBattleEffects (card, "jinzhonghuti");
							}
						}
					}
					BattleAction ba = new BattleAction (30, ExecuteOneRound);//2.2+1.3
					timeline.RegistAction (ba); //下一帧控制下一回
					curRound++;
				}
			}
		}else
		{
			// end
			base.Invoke("end",1f);
		}
	}

	private void end()
	{
		// Reached through Invoke("end"), so renaming this method breaks the call without a compile
		// error.
		battlePage.End();
	}

	/// <summary>
	/// Keyed by card ID (BattleCardInfo.ID); round data refers to cards by the same IDs through
	/// AID, DID and MoveID.
	/// </summary>
	private Dictionary<int, BattleCard> battleCardsList;
	private BattleConfig battleConfig;
	private BattleInfo battleInfo;
	private BattlePage battlePage;
	private BattleUI battleUI;
	public static Action<BattleCard> endAction;
	/// <summary>
	/// Created in Start; every command and action built by this class is registered here.
	/// </summary>
	private BattleTimeline timeline;
	//显示的是哪一回合
	private int curRound = 0;
	//命令开始帧的偏移
	private int deltaFrame = 0;
	//在roundInfo中记录攻击锁用到的skill
	private List<BattleCard> skillingCard;
	//记录每个卡牌是否使用过几个技能的表
	static Dictionary<string,int> skillSetDic;
	//计算一小回合
	private int Play(BattleRoundInfo oneRoundInfo)
	{
		// Schedules everything for one attack and returns its length in frames, which starts at
		// FramePerRound. A card skill (CSID) adds 53 and an equip skill (SID) adds 70; each YuanHu
		// defender adds 15; the longest defender skill display is added; an immortal defender adds
		// another 15 or 30. For example, a card skill round with one defender showing two equip
		// skills returns FramePerRound + 53 + 30.
		int aid = oneRoundInfo.AID;
		int sid = oneRoundInfo.SID;		//技能ID
		bool isImmortalRound = false;//是否有不死技能

		//战斗界面跟新回合数(复仇不显示显示回合数)
		if(oneRoundInfo.RoundNow != 0)
		{
			// A RoundNow of zero leaves the round display as it is.
			battlePage.OnRoundChange(oneRoundInfo.RoundNow);
		}

		int allFrames = battleConfig.FramePerRound;
		// Reset on every Play call, including reflected rounds run later from a timeline action,
		// so the lead-in never carries over between calls.
		deltaFrame = 0;

		// Cards marked in earlier rounds lose their skilling flag before this round may mark the
		// attacker again.
		skillingCard.ForEach ((bc) => {
			bc.IsSkilling = false;
		});

		//寻找攻击方
		BattleCard bcAttacker = battleCardsList [aid];
		
		// Defender mold ids 11 to 18 play their effect on the defender before any attack visuals.
		foreach(DefenderCardInfo item in oneRoundInfo.DCards.Values)
		{
			BattleCard bcDef = battleCardsList [item.DID];
			if(item.XlDID >= 11 && item.XlDID <= 18)
			{
				//拿到效果名称，摆一个动画
				string moldAnimationName = getMoldSkillEffectName(bcAttacker, bcDef, item.XlDID);
				addBattleEffects(bcDef, moldAnimationName);
			}
		}
		//攻击和防守方都有
		if (oneRoundInfo.DCards.Count > 0)
		{
			// A card skill takes precedence over an equip skill; each branch sets deltaFrame to
			// its lead-in so all later commands in this round wait until it finishes.
			if(oneRoundInfo.CSID > 0)
			{
				//技能攻击
				string skillInfo = GameDataMng.GameInfo.CardSkill[oneRoundInfo.CSID].Name;
				bcAttacker.IsSkilling = true;
				skillingCard.Add (bcAttacker);
				//战斗界面弹出技能条
				SkillPanel sp = CreatePanel<SkillPanel>(battleUI.transform,new Vector3(0,0,-30));//60
				sp.Init(skillInfo,bcAttacker);
				//bc动画
				string skillAnimationName = getCardSkillAttackAnimName(bcAttacker);
				addBattleAnimations (bcAttacker, skillAnimationName);
				allFrames += 53;//必杀技38帧，条30帧，取大执行值53
				deltaFrame = 53;
			}else if(oneRoundInfo.SID > 0)
			{
				//技能攻击
				bcAttacker.BaoFa(delegate() {
					bcAttacker.IsSkilling = true;
					skillingCard.Add (bcAttacker);
					EquipSkillPanel esp = CreatePanel<EquipSkillPanel>(battleUI.transform,new Vector3(0,0,-30));//60
					esp.Init(oneRoundInfo.SID,bcAttacker.isMyCard,bcAttacker.BattleCardInfo);
				});

				//bc动画
				string skillAnimationName = getCardEquipSkillAttackAnimName(bcAttacker);
				addBattleAnimations (bcAttacker, skillAnimationName);
				string equipSkillAttackEffectName = getEquipSkillAttackEffectName (bcAttacker);
				addBattleEffects (bcAttacker,equipSkillAttackEffectName);
				bcAttacker.Invoke ("playFightSE", 2.3f);

				allFrames += 70;//
				deltaFrame = 70;
			}else
			{
				//bc动画
				string bcAnimationName = getCardAttackAnimName(bcAttacker);
				addBattleAnimations (bcAttacker, bcAnimationName);
				//添加攻击特效，从攻击方到被攻击方
				string a2dEffectName = getAttackEffectName(bcAttacker,oneRoundInfo.SID);
				addBattleEffects (bcAttacker, a2dEffectName);

				bcAttacker.playFightSE();
			}
		}
		//某一小轮中效果最后结束时寻找最大的帧数
		int effectTimeLength = 0;
		// deltaTime holds this round's lead-in. Each defender's skill loop raises deltaFrame by 15
		// per skill, and the end of the loop body restores it so that the next defender starts
		// from the same lead-in.
		int deltaTime = deltaFrame;
		//处理每个受击者
		foreach(DefenderCardInfo item in oneRoundInfo.DCards.Values)
		{
			//被打卡
			int cardId = item.DID;
			// cardId, harm, curHp and the other locals are declared inside the loop, so each
			// delegate below captures values for its own defender.
			BattleCard bcBeaten = battleCardsList[cardId];
			int harm = item.Harm;
			int curHp = item.Hp;
			int csid = oneRoundInfo.CSID;
			//怨虎缠身必须受被攻击者的intentID指示
			BattleCard byMoveCard = null;
			// Defender CSID 3 links the defender to the card named by MoveID through YuanHu and
			// adds 15 to allFrames, which delays every action this round registers afterwards.
			if(item.CSID == 3)
			{
				byMoveCard = battleCardsList[item.MoveID];
				bcBeaten.YuanHu(byMoveCard, false);
				allFrames += 15;
			}

			//bc的受击动作
			if(csid == 0){
				//根据arm类型播受击动画
				//添加受击特效，从攻击方到被攻击方
				string a2bEffectName;
				// Without a card skill, the beaten effect is chosen first, and attacker mold ids 1
				// to 8 replace it with the mold effect. The three listed names go through the
				// two-card overload, so they are placed and oriented between the cards; the others
				// play on the beaten card alone.
				a2bEffectName = getBeatenEffectName(bcAttacker, bcBeaten, oneRoundInfo.SID);
				if(item.XlAID > 0){
					
					if(item.XlAID >= 1 && item.XlAID <= 8)
					{
						a2bEffectName = getMoldSkillEffectName(bcAttacker, bcBeaten, item.XlAID);
					}
				}
				
				if(a2bEffectName == "BeatenGongEffect1" ||a2bEffectName == "BeatenGongMoldEffect2" || a2bEffectName == "BossBeatenGongMoldEffect2")
				{
					addBattleEffects(bcAttacker, bcBeaten, a2bEffectName);
				}
				else
				{
					addBattleEffects(bcBeaten, a2bEffectName);
				}
				
				// A plain attack also spawns the Effect2 travel effect from attacker to target;
				// equip-skill rounds play the "WuJiangSkill" sound instead.
				if(oneRoundInfo.SID == 0)
				{
					//获取特效起点到终点需要的displacement
					string displacementEffectName = getAttackerToBeatenEffectName (bcAttacker,oneRoundInfo.SID);
					//从攻击者身上生成一个特效到目标身上
					addBattleEffects (bcAttacker, bcBeaten, displacementEffectName);
				}else
				{
					SEManager.playSE("WuJiangSkill");
				}
			}
			else
			{
				// Card-skill rounds play only this sound here; their visuals come from the
				// branches below.
				SEManager.playSE("ZhaungBeiSkill");
			}
			// A defender with skill 73 in its SID gets two actions instead of a single Beaten. At
			// allFrames - 15 the card is beaten to 0 and the skill text is shown; at allFrames +
			// 15 it is cured back to curHp. With allFrames 60 these fire at 45 and 75. In
			// equip-skill rounds deltaTime drops to 15, so later defenders start with a 15-frame
			// lead-in instead of 70.
			if(harm >0){
				if(isImmortal(item))
				{
					isImmortalRound = true;
					int specialDelta = allFrames-15;
					int buquDelta = allFrames + 15;

					if(oneRoundInfo.SID > 0)
					{
						deltaTime = 15;
					}
					//触发特效
					BattleAction specialAction = new BattleAction (specialDelta, delegate {
						battleCardsList[cardId].Beaten(item.Hp,0);
						string skillName =  GameDataMng.GameInfo.EquipSkill[73].Name;
						addTextEffects (bcBeaten, "DefendSkill", skillName);
						addBattleEffects(bcBeaten, "DefendIcon");//buff_tx004
					});
					timeline.RegistAction(specialAction);

					//复活特效，加血
					int buquCure = -harm;
					int buquHp = curHp;
					BattleAction buquAction = new BattleAction (buquDelta, delegate {
						addBattleEffects(bcBeaten,"cure");
						// buquCure is -harm, so the popup shows harm; for example, harm 120 shows
						// "120" and calls Cure(-120, curHp).
						addNumberEffects (bcBeaten, "cure_num", (-buquCure).ToString ());
						battleCardsList[cardId].Cure(buquCure,buquHp);
					});
					timeline.RegistAction(buquAction);
					Invoke ("playFuhuoSE", 1f);
				}else{
					// Damage is applied 5 frames before the round's nominal end, using the
					// server's remaining hp.
					BattleAction ba = new BattleAction (allFrames -5, delegate {
						battleCardsList[cardId].Beaten(harm, curHp);
					});
					timeline.RegistAction(ba);
				}
			}
			//治疗动画,仅限于攻击方有治疗牌
			if(isCureSkill(csid))
			{
				// The heal effect and the number are registered at once, offset only by
				// deltaFrame. The popup shows harm as given, while Cure receives -harm at
				// allFrames - 5. playHuifuSE is invoked by name 1.8 seconds later.
				addBattleEffects (bcBeaten, "cure");
				addNumberEffects (bcBeaten, "cure_num", (harm).ToString ());
				BattleAction ba = new BattleAction (allFrames - 5, delegate {
					battleCardsList[cardId].Cure(-harm,curHp);
				});
				timeline.RegistAction(ba);
				Invoke ("playHuifuSE", 1.8f);
			}else if (csid == 25) //复活特效
			{
				// Revive uses the "fuhuo2" effect and shows -Harm, with the same Cure call and
				// timing as a heal.
				addBattleEffects (bcBeaten, "fuhuo2");
				addNumberEffects (bcBeaten, "cure_num", (-item.Harm).ToString ());
				BattleAction ba = new BattleAction (allFrames - 5, delegate {
					battleCardsList[cardId].Cure(-harm,curHp);
				});
				timeline.RegistAction(ba);
				Invoke ("playFuhuoSE", 1.8f);
			}else if(csid == 11 || csid == 12 || csid == 15 ||sid == 70 || sid == 71)
			{
				//设置状态buff，在本回合结束时播
				BattleAction ba = new BattleAction (allFrames, delegate {
					// Status flags are applied at allFrames, the end of the round. Both switches
					// run, so a round whose card skill and equip skill both match would set two
					// flags.
					switch (csid)
					{
					case 11:
						SEManager.playSE("skill_shufu");
						bcBeaten.ShuFu = 1;
						break;
					case 12:
						SEManager.playSE("skill_meihuo");
						bcBeaten.MeiHuo = 1;
						break;
					case 15:
						SEManager.playSE("skill_chenmo");
						bcBeaten.ChenMo = 1;
						break;
					default:
						break;
					}

					switch (sid)
					{
					case 70:
						SEManager.playSE("skill_shufu");
						bcBeaten.ShuFu = 1;
						break;
					case 71:
						SEManager.playSE("skill_chenmo");
						bcBeaten.ChenMo = 1;
						break;
					default:
						break;
					}
				});
				timeline.RegistAction(ba);
			}else if(csid == 113 || csid == 116)
			{
				// The popup string is "gj" + value + "p", where the value comes from getBuffNum
				// with the beaten card's SkillLevel1. The icon is added 1.7 seconds later through
				// Invoke by name.
				addBattleEffects (bcBeaten, "buff");
				int index = bcBeaten.BattleCardInfo.SkillLevel1;
				int value = getBuffNum(csid, index);
				addNumberEffects (bcBeaten, "buff_num", string.Format ("gj{0}p", value.ToString ()));
				Invoke ("playBuffSE", 1.7f);
				bcBeaten.Invoke ("addGSkillIcon", 1.7f);
			}else if(csid == 114 || csid == 117)
			{
				// Same as the gj branch but with "fj" codes and the F skill icon.
				addBattleEffects (bcBeaten, "buff");
				int index = bcBeaten.BattleCardInfo.SkillLevel1;
				int value = getBuffNum(csid, index);
				addNumberEffects (bcBeaten, "buff_num", string.Format ("fj{0}p", value.ToString ()));
				Invoke ("playBuffSE", 1.7f);
				bcBeaten.Invoke ("addFSkillIcon", 1.7f);
			}else if(csid >= 119 && csid <= 124)
			{
				// Each debuff id maps to a letter placed before "j"; for example, csid 122 with
				// value 8 shows "sj8p", and 120 and 121 share "g".
				addBattleEffects (bcBeaten, "debuff");
				//传 csid和技能等级，返回相应数值
				int index = bcBeaten.BattleCardInfo.SkillLevel1;
				int value = getBuffNum(csid, index);
				string s = string.Empty;
				switch (csid)
				{
				case 119:
					s = "f";
					break;
				case 120:
					s = "g";
					break;
				case 121:
					s = "g";
					break;
				case 122:
					s = "s";
					break;
				case 123:
					s = "b";
					break;
				case 124:
					s = "m";
					break;
				}

				addNumberEffects (bcBeaten, "debuff_num", string.Format ("{0}j{1}p", s, value.ToString ()));
				Invoke ("playDebuffSE", 1.7f);
			}else
			{
				//伤害判断
				if(item.Harm == 0)
				{
					// Reached for every other case, including plain damage. A Harm of 0 plays
					// "miss" and WanQuanHuiBi at allFrames - 5. A nonzero Crit shows the critical
					// background and negative number plus the beaten animation; otherwise a
					// "normal" negative number and the beaten animation play. The hp change itself
					// was scheduled above.
					addBattleEffects (bcBeaten, "miss");
					BattleAction ba = new BattleAction (allFrames - 5, delegate {
						bcBeaten.WanQuanHuiBi();
					});
					timeline.RegistAction(ba);
				}else if(item.Crit != 0)
				{
					addBattleEffects (bcBeaten, "critical_bg");
					addNumberEffects (bcBeaten, "critical", (-item.Harm).ToString ());
					string beatenAnimName = getCardBeatenAnimName(bcBeaten);
					addBattleAnimations (bcBeaten, beatenAnimName);
				}else{
					addNumberEffects (bcBeaten, "normal", (-item.Harm).ToString ());
					//普通攻击
					string beatenAnimName = getCardBeatenAnimName(bcBeaten);
					addBattleAnimations (bcBeaten, beatenAnimName);
				}
			}
			//反弹伤害
			if (item.Refl > 0)
			{
				// Reflected damage becomes a synthetic round in which this defender attacks the
				// original attacker for Refl, with hp computed from the attacker's hp at
				// scheduling time. The defender's RSID skills are copied so that they display, and
				// the synthetic round is played later at 30 frames, or 100 after an equip skill.
				// Its returned length is ignored.
				BattleRoundInfo reflRoundInfo = new BattleRoundInfo ();

				//排最后
				reflRoundInfo.AID = item.DID;
				//查找attack卡牌的血量
				BattleCard bcRefl = battleCardsList [oneRoundInfo.AID];
				int reflHp = bcRefl.hp - item.Refl;
				DefenderCardInfo dCard = new DefenderCardInfo {
					DID = oneRoundInfo.AID,
					Harm = item.Refl,
					Hp =reflHp
				};
				foreach (KeyValuePair<int, int> pair in item.RSID) {
					dCard.SID.Add (pair.Key, pair.Value);
				}
				reflRoundInfo.DCards.Add (1, dCard);

				int reflRoundBegin = 15;
				if(oneRoundInfo.SID > 0)
				{
					reflRoundBegin += 70;
				}
				BattleAction ba = new BattleAction (15 + reflRoundBegin, delegate
				{
					Play (reflRoundInfo);
				});

				timeline.RegistAction(ba);
			}
			//技能动画,还没跑完动画skill已经释放完成，需要增加1秒
			int skillAnimFrame = 0;
			// Every SID value must exist in EquipSkill. Reflect skills (20 to 22) show
			// "ReflectSkill"; skill 73 shows nothing here because the immortal action shows it;
			// any other id shows "DefendSkill". Each skill, shown or not, pushes the next one 15
			// frames later.
			foreach (int skillkey in item.SID.Values) {
				string skillName =  GameDataMng.GameInfo.EquipSkill[skillkey].Name;

				if(isReflectSkill(skillkey))
				{
					addTextEffects (bcBeaten, "ReflectSkill", skillName);
					addBattleEffects (bcBeaten, "ReflectIcon");//buff_tx003

				}else if(skillkey != 73) //jinzhonghuti在前面处理过
				{
					addTextEffects (bcBeaten, "DefendSkill", skillName);
					addBattleEffects (bcBeaten, "DefendIcon");//buff_tx004
				}
				deltaFrame += 15;
				skillAnimFrame += 15;
			}
			//技能中断动作
			foreach(int nextCSkillkey in item.NCSID.Values)
			{
				// Only interrupted skill 72 has a visual.
				if(nextCSkillkey == 72)
				{
					addBattleEffects (bcBeaten, "jinzhong_broken");
				}
			}
			//效果结束时执行最长帧数
			if(skillAnimFrame == 15)
			{
				// A defender with exactly one skill gets 30 frames instead of 15 when it also
				// reflects or is immortal; the round then keeps the longest value over all
				// defenders.
				if(item.Refl > 0 || isImmortal(item))
				{
					skillAnimFrame = 30;
				}
				//攻击方会进行一个反击的动画
			}
			if(effectTimeLength < skillAnimFrame)
			{
				effectTimeLength = skillAnimFrame;
			}
			deltaFrame = deltaTime;
		}

		//技能带来的技能中断
		foreach(int cueSkillkey in oneRoundInfo.NCSID.Values)
		{
			// Cues on the round clear the attacker's status flags for ids 11, 12 and 15; other ids
			// are ignored.
			BattleCard bcCueAttack = battleCardsList [oneRoundInfo.AID];
			switch (cueSkillkey)
			{
				case 11:
					bcCueAttack.ShuFu = 0;
					break;
				case 12:
					bcCueAttack.MeiHuo = 0;
					break;
				case 15:
					bcCueAttack.ChenMo = 0;
					break;
				default:
					break;
			}
		}
		//不死为了复活卡能在死亡动作之后动作
		if(isImmortalRound)
		{
			//动作先播，复活之后再播完
			if(oneRoundInfo.SID > 0)
			{
				// Extends the round so the revive at allFrames + 15 is not cut off, by 30 after an
				// equip skill and by 15 otherwise.
				allFrames += 30;
			}else
			{
				allFrames += 15;
			}
		}
		// deltaFrame is left at the lead-in plus the longest skill display until the next Play or
		// scripted round resets it.
		deltaFrame += effectTimeLength;
		allFrames += effectTimeLength;
		return allFrames;
	}

	private int getBuffNum(int csid, int skillLevel)
	{
		// value = Effect + (level - 1) * EffectGrowth; for example, Effect 10, growth 2 and level
		// 3 give 14, and level 1 gives the base Effect.
		OneSkillInfo skillInfo = GameDataMng.GameInfo.CardSkill [csid];
		int baseEffect = skillInfo.Effect;
		int effectGrowth = skillInfo.EffectGrowth;
		return baseEffect + (skillLevel - 1) * effectGrowth;
	}

	private static bool isCureSkill(int csid)
	{
		//回合回复
		if(csid == 21 || csid == 22 || csid == 115 || csid == 118 || csid == 132)
		{
			// Only these five card skill ids take the heal branch in Play.
			return true;
		}
		return false;
	}
	//判断是否是aoe技能，按aoe效果移动卡牌
	private bool isAoeSkill(int skillID)
	{
		// Inclusive range 4 to 9.
		if(skillID >= 4 && skillID <= 9)
		{
			return true;
		}
		return false;
	}
	//判断是否是反弹技能
	private bool isReflectSkill(int skillID)
	{
		// Inclusive range 20 to 22; Play uses it to choose the "ReflectSkill" text.
		if(skillID >= 20 && skillID <= 22)
		{
			return true;
		}
		return false;
	}
	//判断是否是不死技能
	private bool isImmortal(DefenderCardInfo dci)
	{
		// True as soon as any defender equip skill id is 73; an empty SID gives false.
		bool isSkill73 = false;
		foreach (int skillId in  dci.SID.Values)
		{
			if(skillId == 73)
			{
				isSkill73 = true; break;
			}
		}
		return isSkill73;
	}

	//判断是否有受击特效
	private bool hasBeatenEffect(int skillID)
	{
		// True only for ids 0, 11, 12 and 15.
		if(skillID == 0 || skillID == 11 || skillID == 12 || skillID == 15)
		{
			return true;
		}
		return false;
	}

	private void playBuffSE()
	{
		// The sound helpers here are called only through Invoke with their names as strings, so
		// renaming them breaks playback without a compile error.
		SEManager.playSE("buff");
	}

	private void playDebuffSE()
	{
		SEManager.playSE("debuff");
	}	

	private void playFuhuoSE()
	{
		SEManager.playSE("skill_fuhuo");
	}
	private void playHuifuSE()
	{
		SEManager.playSE("skill_huifu");
	}
	public void AddJunXianBuff()
	{
		// Own cards get the attack player's MBuff and enemy cards the defense player's, each shown
		// as "aj" + value + "p"; a value of zero or less shows nothing.
		foreach (KeyValuePair<int, BattleCard> kvp in battleCardsList)
		{
			BattleCard bc = kvp.Value;
			if (bc.isMyCard && battleInfo.attackPlayer.MBuff > 0)
			{
				addBattleEffects (bc, "buff");
				addNumberEffects (bc, "buff_num", string.Format ("aj{0}p", battleInfo.attackPlayer.MBuff.ToString ()));
			}

			if (!bc.isMyCard && battleInfo.defensePlayer.MBuff > 0)
			{
				addBattleEffects (bc, "buff");
				addNumberEffects (bc, "buff_num", string.Format ("aj{0}p", battleInfo.defensePlayer.MBuff.ToString ()));
			}
		}
	}
	//加连击
	public void AddLianJiBuff(int buffNum)
	{
		// Only own cards get the popup; for example, buffNum 10 shows "gj10p".
		foreach (KeyValuePair<int, BattleCard> kvp in battleCardsList)
		{
			BattleCard bc = kvp.Value;

			if (bc.isMyCard)
			{
				addBattleEffects (bc, "buff");
				addNumberEffects (bc, "buff_num", string.Format ("gj{0}p", buffNum));
			}
		}
	}
	//给buff中的卡牌添加特效和数字
	public bool AddSkillBuff()
	{
		// Only cards whose ID appears as a value in SkillTigger are considered. Skill ids 101 to
		// 112 show a buff whose letter repeats every six ids (101 and 107 both give "s"), and the
		// value uses the same formula as getBuffNum. Skill 131 instead shows a "d" buff on every
		// card of the same side, using the owner's level, with an English-only format. Returns
		// true if any buff was shown.
		bool beHere = false;
		foreach (KeyValuePair<int, BattleCard> kvp in battleCardsList)
		{
			if (!battleInfo.SkillTigger.ContainsValue (kvp.Key))
			{
				continue;
			}
			BattleCard bc = kvp.Value;

			string skillLetter = string.Empty;
			if (bc.skillID >= 101 && bc.skillID <= 112)
			{
				beHere = true;
				addBattleEffects (bc, "buff");
				switch (bc.skillID)
				{
					case 101:
						skillLetter = "s";
						break;
					case 102:
						skillLetter = "m";
						break;
					case 103:
						skillLetter = "b";
						break;
					case 104:
						skillLetter = "g";
						break;
					case 105:
						skillLetter = "f";
						break;
					case 106:
						skillLetter = "x";
						break;
					case 107:
						skillLetter = "s";
						break;
					case 108:
						skillLetter = "m";
						break;
					case 109:
						skillLetter = "b";
						break;
					case 110:
						skillLetter = "g";
						break;
					case 111:
						skillLetter = "f";
						break;
					case 112:
						skillLetter = "x";
						break;
					default:
						break;
				}
				OneSkillInfo skillInfo = GameDataMng.GameInfo.CardSkill [bc.skillID];
				int baseEffect = skillInfo.Effect;
				int effectGrowth = skillInfo.EffectGrowth;
				int value = baseEffect + (bc.BattleCardInfo.SkillLevel1 - 1) * effectGrowth;
				addNumberEffects (bc, "buff_num", string.Format ("{0}j{1}p", skillLetter, value));
			}
			if (!string.IsNullOrEmpty (skillLetter))
			{
				// Only letters set in the 101 to 112 branch reach this line, so each of them has
				// an icon type.
				bc.addSkillIcon(coverEffectToType(skillLetter));
			}
			///通达兵法我方全体攻击增加{0}%
			///通达兵法敌方全体攻击增加{0}%
			if(bc.skillID == 131 && bc.isMyCard)//我方buff和DP都增加相同值
			{
				// The value comes from the skill owner, not from each receiving card; for example,
				// value 5 shows "k5ptd" in English and "dtk5p" otherwise.
				foreach (KeyValuePair<int, BattleCard> kvponer in battleCardsList)
				{
					BattleCard bc_ = kvponer.Value;
					if(bc_.isMyCard)
					{
						beHere = true;
						addBattleEffects (bc_, "buff");
						skillLetter = "d";
						OneSkillInfo skillInfo = GameDataMng.GameInfo.CardSkill [bc.skillID];
						int baseEffect = skillInfo.Effect;
						int effectGrowth = skillInfo.EffectGrowth;
						int value = baseEffect + (bc.BattleCardInfo.SkillLevel1 - 1) * effectGrowth;
						if(GameConfig.Language == LanguageType.EN)
						{
							addNumberEffects (bc_, "buff_num", string.Format ("k{0}pt{1}", value,skillLetter));
						}else
						{
							addNumberEffects (bc_, "buff_num", string.Format ("{0}tk{1}p", skillLetter,value));
						}

					}
				}
			}else if(bc.skillID == 131 && !bc.isMyCard)
			{
				// Mirrors the own-side branch for an enemy owner, applying the buff to every enemy
				// card.
				foreach (KeyValuePair<int, BattleCard> kvponer in battleCardsList)
				{
					BattleCard bc_ = kvponer.Value;
					if(!bc_.isMyCard)
					{
						beHere = true;
						addBattleEffects (bc_, "buff");
						skillLetter = "d";
						OneSkillInfo skillInfo = GameDataMng.GameInfo.CardSkill [bc.skillID];
						int baseEffect = skillInfo.Effect;
						int effectGrowth = skillInfo.EffectGrowth;
						int value = baseEffect + (bc.BattleCardInfo.SkillLevel1 - 1) * effectGrowth;
						if(GameConfig.Language == LanguageType.EN)
						{
							addNumberEffects (bc_, "buff_num", string.Format ("k{0}pt{1}", value,skillLetter));
						}else
						{
							addNumberEffects (bc_, "buff_num", string.Format ("{0}tk{1}p", skillLetter,value));
						}


					}
				}
			}
		}
		return beHere;
	}

	CardSkillIcon? coverEffectToType(string effect)
	{
		// Any letter other than the six listed returns null.
		CardSkillIcon? cst=null;
		switch (effect)
		{
			case "s":
				cst = CardSkillIcon.shan_0;
				break;
			case "m":
				cst = CardSkillIcon.zhun_0;
				break;
			case "b":
				cst = CardSkillIcon.nu_0;
				break;
			case "g":
				cst = CardSkillIcon.sha_0;
				break;
			case "f":
				cst = CardSkillIcon.hu_0;
				break;
			case "x":
				cst = CardSkillIcon.tao_0;
				break;
			default:
				break;
		}
		return cst;
	}
}
