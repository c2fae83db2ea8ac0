/*
 * Lays out a boss card in battle by overriding two BattleCard hooks. newCard creates another
 * BattleBossCard panel under the same parent at position a, with the same BattleCardInfo.
 * createCard builds the card sprite, a CardBattle component, an optional name label and a
 * transparent baizhen sprite. It then resizes and moves them according to BattleCardInfo.Site.
 */
using System.Net.Sockets;
using System.Xml.Serialization;
using System.IO;

using UnityEngine;

/// <summary>
/// Boss上的武将。
/// </summary>
public class BattleBossCard : BattleCard
{
    public BattleBossCard() : base()
    {

    }
    protected override BattleCard newCard(Vector3 a)
    {
        BattleCard battle = MyPanelBase.CreatePanel<BattleBossCard>(this.transform.parent, a);
        battle.setCardInfo(BattleCardInfo);
        return battle;
    }

    protected override void createCard(CardOrgAttr info)
    {
        OneCardInfo oci = GameInfoHelp.getOneCardInfo(info);

        mCard = Goblin.Create(this.transform, "card", new Vector3(0, -8.049309f, -1), gbd_comm.BattleCardItem);
        mCard.SetCellTexture("Cards/" + BattleCardInfo.Image, 0, 0, 0.5f);
        mCard.transform.Rotate(-BattleField.RotationX, 0, 0);
        
        card = ComUICtrl.CreateComponent<CardBattle>(this.transform, Vector3.zero);
        card.Init(oci, isMyCard, battleIdx);

        //=============武将名称==========//
        bool bosscard = oci.OrgCardID >= 10000;
        // Only cards whose OrgCardID is 10000 or more get a name label. For the rest, name stays
        // null and the Site branches skip moving it.
        SpriteText name = null;
        if (bosscard)
        {
            name = ComUICtrl.CreatText(this.gameObject, new Vector3(0, -21f, -1), "name", BattleCardInfo.Name, Color.white, FontSize.BETWEEN);
            name.transform.Rotate(-BattleField.RotationX, 0, 0); 
        }

        baizhen = Goblin.CreateSimple(
           this.transform, new Vector3(2.6917418f, -8.576628f, -10), "BattlePage/baizhen");
        // Starts fully transparent through Color.clear, so it exists but shows nothing until its
        // color changes.
        baizhen.SetCellColor(Color.clear, 0, 0);

        // Site 1, 4 and 7 scale the card sprite and the CardBattle by 2, 1.7 and 1.5 and move the
        // sprite and name. Any other Site keeps the transforms set at creation. The name label is
        // moved but never scaled.
        if (BattleCardInfo.Site == 1) //中间boss
        {
            mCard.transform.localScale = new Vector3(2, 2, 1);
            mCard.transform.localPosition = new Vector3(-5, -17f, -2);

            card.transform.localScale = new Vector3(2, 2, 1);

            if (name)
            {
                name.transform.localPosition = new Vector3(0, -21.8f, -2);
            }
        }
        else if (BattleCardInfo.Site == 4) //左右boss
        {
            mCard.transform.localScale = new Vector3(1.7f, 1.7f, 1);
            mCard.transform.localPosition = new Vector3(-5f, -17f, -2);

            card.transform.localScale = new Vector3(1.7f, 1.7f, 1);

            if (name)
            {
                name.transform.localPosition = new Vector3(0, -18.75628f, -2);
            }
        }
        else if (BattleCardInfo.Site == 7) //最终boss
        {
            mCard.transform.localScale = new Vector3(1.5f, 1.5f, 1);
            mCard.transform.localPosition = new Vector3(-5, -13.6f, -2);

            card.transform.localScale = new Vector3(1.5f, 1.5f, 1);

            if (name)
            {
                name.transform.localPosition = new Vector3(0, -17, -2);
            }
        }
    }
}
