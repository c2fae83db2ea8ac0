/*
 * Shows the enemy unions in pages of 15 rows, with left and right arrows and a page label. Init
 * must provide the enemy list and the opponent name before Start, which builds the panel, fills
 * the first page and slides it in. An arrow changes _curIndex and starts a slide. The hooks in
 * UnionEnemyItem then call ResetItems to refill the same 15 rows for the new page, and
 * CheckBtnEnable when the motion ends.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnionBattle
{
    public class UnionEnemyPage : UnionPageBase
    {
        private const int MinLength = 15;

        private UIScrollEffectList _enemyScrollList;

        private ImageButton _leftBtn;

        private ImageButton _rightBtn;

        private GameObject _emptyTipObj;

        /// <summary>
        /// Zero-based page index. ResetItems reads entries starting at _curIndex * 15.
        /// </summary>
        private int _curIndex;

        private SpriteText _pageIndex;

        private string _opponentName;

        private List<UnionEnemyItem.EnemyInfo> _enemylist;

        /// <summary>
        /// Page count, rounded up and never below one. For example, 31 enemies give 30 / 15 + 1 = 3
        /// and 15 give 1. An empty list gives (-1) / 15 + 1 = 1, because integer division truncates
        /// toward zero.
        /// </summary>
        private int MaxIndex
        {
            get
            {
                return (this._enemylist.Count - 1) / 15 + 1;
            }
        }

        /// <summary>
        /// Going back returns to the battle panel.
        /// </summary>
        public override void BackCallback()
        {
            UnionPage.Inst.SwitchPanel(UnionPanel.Battle, new object[0]);
        }

        public void Init(List<UnionEnemyItem.EnemyInfo> enemylist, string opponentName)
        {
            this._enemylist = enemylist;
            this._opponentName = opponentName;
        }

        public override void Start()
        {
            base.Start();
            Goblin goblin = Goblin.CreateSimple(base.transform, new Vector3(0f, 10f, 1f), "Union/Battle/result_bg", null, GBE_Anchor.MiddleCenter);
            Rect rect = new Rect(0f, 0f, 640f, 770f);
            ComUICtrl.DigSizeHole(goblin.gameObject, "Union/Battle/result_bg", new Vector3(0f, 0f, -200f), rect, ComUICtrl.XYPicToLocal(0, 54, new Rect?(rect)), ComUICtrl.XYPicToLocal(PageBase.MAIN_WIDTH, 626, new Rect?(rect)), true, true, true, true, 0.5f, false);
            this.CreateUIs(goblin.gameObject);
            // The first page is filled before the slide-in, so the rows appear with data.
            this.ResetItems(this._enemylist);
            this._enemyScrollList.MoveFromRight(0.1f, 0.5f);
        }

        private void CreateUIs(GameObject parent)
        {
            float num = 75.5f;
            ComUICtrl.CreatText(parent, new Vector3(-42.8f, num, -220f), "NameTip", MLString.UnionBattle_UnionName, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
            ComUICtrl.CreatText(parent, new Vector3(6f, num, -220f), "HateTip", MLString.UnionBattle_HateValue, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
            ComUICtrl.CreatText(parent, new Vector3(47.5f, num, -220f), "EffectTip", MLString.UnionBattle_HateEffect, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
            this._enemyScrollList = base.CreateScrollEffectList<UIScrollEffectList>(79.3f, -40f, "EnemyList", 405f, false, 0.47f);
            this._enemyScrollList.minSnapDuration = 0.5f;
            this._enemyScrollList.spacingAtEnds = false;
            // Both arrows are disabled when any list move starts, and re-evaluated when it ends.
            this._enemyScrollList.MoveStartDelegate = new Action(this.BtnDisabled);
            this._enemyScrollList.MoveEndDelegate = new Action(this.CheckBtnEnable);
            Goblin goblin = Goblin.CreateSimple(parent.transform, new Vector3(0f, -69f, -220f), "Union/Battle/result_bg_bottom", null, GBE_Anchor.MiddleCenter);
            this._rightBtn = ComUICtrl.CreateImageButton(goblin.gameObject, new Vector3(36f, 14f, -1f), "CommonBg/jiantou", new Action(this.RightBtnCallback), string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
            this._leftBtn = ComUICtrl.CreateImageButton(goblin.gameObject, new Vector3(-36f, 14f, -1f), "CommonBg/jiantou", new Action(this.LeftBtnCallback), string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
            this._leftBtn.transform.Rotate(0f, 0f, 180f);
            // The arrows start disabled; only CheckBtnEnable turns them on.
            this.BtnDisabled();
            this._pageIndex = ComUICtrl.CreatText(goblin.gameObject, new Vector3(0f, 14f, -1f), "PageIndex", this._curIndex + 1 + "/" + this.MaxIndex, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
            // The empty-list tip is built hidden.
            this._emptyTipObj = ComUICtrl.CreateObj(parent, Vector3.zero, "EmptyTip", false);
            ComUICtrl.CreatBlackBg(this._emptyTipObj, new Vector3(0f, 42.60529f, 0f), 20f, 10f, 0.5f, true);
            ComUICtrl.CreatText(this._emptyTipObj, new Vector3(0f, 43.87471f, -1f), "tip", MLString.UnionBattle_EnemyEmpty, Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
            this._emptyTipObj.SetActive(false);
        }

        public void ResetItems()
        {
            this.ResetItems(this._enemylist);
        }

        private void ResetItems(List<UnionEnemyItem.EnemyInfo> enemys)
        {
            // Always fills exactly 15 rows, creating them only the first time; slots past the end
            // get null and are blanked. For example, with 20 enemies on page index 1, rows 0–4
            // show enemies 15–19 and rows 5–14 stay empty.
            for (int i = 0; i < 15; i++)
            {
                if (this._enemyScrollList.Count <= i)
                {
                    this._enemyScrollList.AddItem(ComUICtrl.CreateComponent<UnionEnemyItem>(null, Vector3.zero));
                }
                UnionEnemyItem unionEnemyItem = this._enemyScrollList.GetItem(i) as UnionEnemyItem;
                int num = i + this._curIndex * 15;
                if (unionEnemyItem != null)
                {
                    unionEnemyItem.FillUIs((num >= enemys.Count) ? null : enemys[num]);
                }
            }
        }

        private void LeftBtnCallback()
        {
            // Buttons are disabled before the index changes, so a second tap cannot move the index
            // again during the slide. The label updates at once, while the rows are refilled later
            // by the item hooks.
            this.BtnDisabled();
            this._curIndex--;
            this._pageIndex.Text = this._curIndex + 1 + "/" + this.MaxIndex;
            this._enemyScrollList.MoveToRight(0.1f, 0f);
        }

        private void RightBtnCallback()
        {
            this.BtnDisabled();
            this._curIndex++;
            this._pageIndex.Text = this._curIndex + 1 + "/" + this.MaxIndex;
            this._enemyScrollList.MoveToLeft(0.1f, 0f);
        }

        private void BtnDisabled()
        {
            this._leftBtn.controlIsEnabled = false;
            this._rightBtn.controlIsEnabled = false;
        }

        public void CheckBtnEnable()
        {
            // Left is enabled after the first page and right before the last. With MaxIndex 3,
            // index 0 enables only right and index 2 only left.
            this._leftBtn.controlIsEnabled = (this._curIndex > 0);
            this._rightBtn.controlIsEnabled = (this._curIndex + 1 < this.MaxIndex);
        }

        /// <summary>
        /// Exact, case-sensitive match against the opponent name passed to Init.
        /// </summary>
        public bool IsOpponent(UnionEnemyItem.EnemyInfo enemyInfo)
        {
            return enemyInfo.Name.Equals(this._opponentName);
        }
    }
}
