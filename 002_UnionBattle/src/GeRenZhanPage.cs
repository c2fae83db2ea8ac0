using LitJson;
using UnityEngine;

/// <summary>
/// Conquest: the players that can be attacked, as the server lists them, in the city fight frame; attacking one
/// plays the fight and shows its result. During the conquest guide the guide's own list is shown.
/// </summary>
public class GeRenZhanPage : PageBase
{
    TaoFaPlayerList players;
    GameObject listRoot;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public void SetData(TaoFaPlayerList players)
    {
        this.players = players;
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.ZhanLi_TaoFa, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe);
        if (GuidePage.CheckGuide(this, GuidePage.GuideType.GongCheng_TaoFa))
        {
            WebRequestHelper.NewGuideTaofaPlayerList(msg =>
            {
                players = GameDataMng.JsonToObject<TaoFaPlayerList>(msg);
                CreateList();
            });
            return;
        }
        CreateList();
    }

    void CreateList()
    {
        if (listRoot != null)
        {
            Destroy(listRoot);
        }
        listRoot = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, -10), "TaoFaList", false);
        Goblin.Create(listRoot.transform, "TaoFa/map_kuang", Vector3.zero, gbd_CityFightUIInfo.map_kuang);
        if (players == null || players.UserList == null)
        {
            return;
        }
        float y = 40;
        foreach (var item in players.UserList)
        {
            int partID = item.Key;
            TaoFaPlayerList.PlayerInfo player = item.Value;
            Goblin row = Goblin.Create(listRoot.transform, "TaoFa/effect_kuang", new Vector3(0, y, -1), gbd_CityFightUIInfo.effect_kunag);
            CardCommon card = ComUICtrl.CreateComponent<CardCommon>(row.transform, new Vector3(-40, 0, -1));
            card.transform.localScale = new Vector3(0.8088f, 0.8088f, 1);
            card.Init(player.MainCardID, true, false, false);
            ComUICtrl.CreatText(row.gameObject, new Vector3(-20, 4, -1), "NickName", player.NickName, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
            ComUICtrl.CreatText(row.gameObject, new Vector3(-20, -4, -1), "Level", string.Format(MLString.DENG_JI3, player.Level), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
            ComUICtrl.CreateTexButton(row.gameObject, new Vector3(40, 0, -1), () => Attack(player, partID), MLString.GONG_JI);
            y -= 40;
        }
    }

    /// <summary>
    /// Attacks the player at its place in the list, with the list's grab type; the fight plays, then its result.
    /// </summary>
    void Attack(TaoFaPlayerList.PlayerInfo player, int partID)
    {
        WebRequestHelper.TaoFaInfo(player.ID, "pingLuan", partID.ToString(), (JsonData msg) =>
        {
            BattleInfo battleInfo = GameDataMng.JsonToObject<BattleInfo>(msg);
            CreatePage<BattlePage>(true).init(battleInfo, null, FightFromType.TaoFa, true);
        });
    }
}
