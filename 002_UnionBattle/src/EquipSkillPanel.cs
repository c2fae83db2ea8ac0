using UnityEngine;

/// <summary>
/// The banner naming the equipment skill a card sets off, with the card's name; it goes after a short time.
/// </summary>
public class EquipSkillPanel : MyPanelBase
{
    int skillId;
    bool isMyCard;
    BattleCardInfo cardInfo;

    public void Init(int skillId, bool isMyCard, BattleCardInfo cardInfo)
    {
        this.skillId = skillId;
        this.isMyCard = isMyCard;
        this.cardInfo = cardInfo;
    }

    public override void Start()
    {
        base.Start();
        float y = isMyCard ? -50 : 50;
        Goblin.CreateSimple(transform, new Vector3(0, y, 0), "BattlePage/skill_bg");
        ComUICtrl.CreatText(gameObject, new Vector3(0, y + 6, -1), "Card", cardInfo.Name, Color.white);
        ComUICtrl.CreatText(gameObject, new Vector3(0, y - 6, -1), "Skill", GameDataMng.GameInfo.EquipSkill[skillId].Name, Color.yellow, FontSize.TITLE);
        Invoke("DestroySelf", 1.5f);
    }
}
