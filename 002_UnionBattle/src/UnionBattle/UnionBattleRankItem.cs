/*
 * Displays one union in the battle ranking list, filled from a UnionBattleRankPage.UnionConfig.
 * The row shows a card for the union's main card, plus the name, chairman, today's rank and level.
 * Start2 builds the background and the text fields, and FillUIs only writes values into them, so
 * it depends on that UI already existing.
 */
using UnityEngine;

namespace UnionBattle
{
    public class UnionBattleRankItem : IUIListEffectItem
    {
        private Goblin gbBg;

        private CardCommon imageCard;

        private SpriteText unionName;

        private SpriteText dailyRank;

        private SpriteText level;

        private SpriteText marshalName;

        /// <summary>
        /// Layout coordinates. Y1, Y2 and Y3 are the three text rows from top to bottom, and X1 is
        /// the left edge of the lower two.
        /// </summary>
        private float X1 = -30f;

        private float Y1 = 12.68964f;

        private float Y2 = 3.82756f;

        private float Y3 = -5.740616f;

        private float Z = -1f;

        public UnionBattleRankItem()
        {
        }

        public override void Start2()
        {
            base.Start2();
            this.gbBg = Goblin.CreateSimple(base.transform, Vector3.zero, "ListSource/liebiao_small", null, GBE_Anchor.MiddleCenter);
            this.CreateUIs(this.gbBg.gameObject);
        }

        protected override void CreateUIs(GameObject parent)
        {
            this.imageCard = ComUICtrl.CreateComponent<CardCommon>(parent.transform, new Vector3(-46.5f, 1.5f, -1f));
            this.imageCard.transform.localScale = new Vector3(0.85f, 0.85f, 1f);
            this.unionName = ComUICtrl.CreatText(parent, new Vector3(-26.80497f, this.Y1, this.Z), "UnionName", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
            this.marshalName = ComUICtrl.CreatText(parent, new Vector3(this.X1, this.Y2, -1f), "MarshalName", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
            this.dailyRank = ComUICtrl.CreatText(parent, new Vector3(this.X1, this.Y3, this.Z), "AllPoint", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
            this.level = ComUICtrl.CreatText(parent, new Vector3(43.22422f, this.Y1, this.Z), "Level", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        }

        public override bool FillUIs(object obj)
        {
            // The cast throws if the list hands this row anything other than a UnionConfig.
            UnionBattleRankPage.UnionConfig union = (UnionBattleRankPage.UnionConfig)obj;
            this.imageCard.Init(union.MainCard, false, false, false);
            this.unionName.Text = MLString.UnionRank_Name + union.Name;
            // A DailyRank of 0 is shown as MLString.NOTHING instead of a number. The rank value,
            // like the chairman name below, is prefixed with the green color tag from
            // ColorTransform(93, 254, 56).
            this.dailyRank.Text = string.Format(MLString.UnionBattle_Rank_TodayRank, ComUICtrl.ColorTransform(93, 254, 56) + ((union.DailyRank == 0) ? MLString.NOTHING : union.DailyRank.ToString()));
            this.marshalName.Text = MLString.UnionRank_Chairman + ComUICtrl.ColorTransform(93, 254, 56) + union.MarshalName;
            this.level.Text = string.Format(MLString.DENG_JI3, union.Level);
            return true;
        }

        /// <summary>
        /// The list effect animates this background object, which is the parent of every element
        /// built in CreateUIs.
        /// </summary>
        protected override GameObject MoveObj
        {
            get
            {
                return this.gbBg.gameObject;
            }
        }
    }
}
