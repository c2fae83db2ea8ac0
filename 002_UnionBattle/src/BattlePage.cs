using System;
using UnityEngine;

/// <summary>
/// Plays a fight (BattleField) round by round, then hands it to the result page (FightResultMeths);
/// a replay just closes back to the result page it was opened from.
/// </summary>
public class BattlePage : PageBase
{
    BattleInfo battleInfo;
    Action endAction;
    FightFromType fromType;
    bool canSkip;
    bool isReplay;
    bool ended;

    BattleField field;
    SpriteText roundText;

    public override int BG_Top_Y { get { return MAIN_TOP; } }
    public override int BG_Botton_Y { get { return MAIN_BOTTON; } }

    public void init(BattleInfo battleInfo, Action endAction, FightFromType fromType, bool canSkip = false, bool isReplay = false)
    {
        this.battleInfo = battleInfo;
        this.endAction = endAction;
        this.fromType = fromType;
        this.canSkip = canSkip;
        this.isReplay = isReplay;
    }

    public override void Start()
    {
        base.Start();
        BattleUI ui = CreatePanel<BattleUI>(transform, new Vector3(0, 0, -100));
        roundText = ComUICtrl.CreatText(ui.gameObject, new Vector3(0, 70, -1), "Round", string.Empty, Color.white);
        if (canSkip)
        {
            ComUICtrl.CreateTexButton(ui.gameObject, new Vector3(50, -70, -1), End, MLString.TIAO_GUO, "CommonBtnUI/button_H");
        }
        field = CreatePanel<BattleField>(transform, Vector3.zero);
        field.BattleConfig = JsonDataMapper.ToObject<BattleConfig>((Resources.Load("BattleConfig") as TextAsset).text);
        field.BattleInfo = battleInfo;
        field.BattlePage = this;
        field.BattleUI = ui;
        field.IsBossScene = fromType == FightFromType.TiaoZhanBoss || fromType == FightFromType.ChuangGuanBoss
            || fromType == FightFromType.ChuangGuanBossDemo1 || fromType == FightFromType.ChuangGuanBossDemo2;
        // The field builds its cards in its own Start; the rounds run from the next frame on.
        Invoke("Begin", 0.1f);
    }

    void Begin()
    {
        // The rank and skill buffs play first; the rounds wait for them.
        field.AddJunXianBuff();
        bool buffed = field.AddSkillBuff() || battleInfo.attackPlayer.MBuff > 0 || battleInfo.defensePlayer.MBuff > 0;
        Invoke("FirstRound", buffed ? 2.5f : 0f);
    }

    void FirstRound()
    {
        field.ExecuteOneRound();
    }

    public void OnRoundChange(int round)
    {
        roundText.Text = string.Format(MLString.HUI_HE, round);
    }

    /// <summary>
    /// The fight is over (or skipped): the result page takes this page's place in the stack.
    /// </summary>
    public void End()
    {
        if (ended)
        {
            return;
        }
        ended = true;
        if (!isReplay)
        {
            FightResultMeths result = PagesRoot.instance.Open<FightResultMeths>(lastPage, isNeedBack);
            result.BattleInfo = battleInfo;
            result.FightingEndAction = endAction;
            result.FightFromType = fromType;
            lastPage = null;
        }
        DestroySelf();
    }
}
