using UnityEngine;

/// <summary>
/// The banner naming a card's special skill while it is cast; it goes after the 30-frame banner time.
/// </summary>
public class SkillPanel : MyPanelBase
{
    string skillName;
    BattleCard attacker;

    public void Init(string skillName, BattleCard attacker)
    {
        this.skillName = skillName;
        this.attacker = attacker;
    }

    public override void Start()
    {
        base.Start();
        float y = attacker.isMyCard ? -50 : 50;
        Goblin.CreateSimple(transform, new Vector3(0, y, 0), "BattlePage/skill_bg");
        ComUICtrl.CreatText(gameObject, new Vector3(0, y, -1), "Skill", skillName, Color.yellow, FontSize.TITLE);
        Invoke("DestroySelf", 1f);
    }
}
