/*
 * Builds the union battle sign-up panel: a tip strip, a background with two corner points set in
 * picture coordinates, column headings, and a scroll list holding one UnionBattleApplyItem per
 * entry in the user's union city table. Start creates cityList before the loop fills it, so
 * addItem always finds the list in place. Pressing back returns to the BattleGroup panel.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UnionBattle
{
    public class UnionBattleApplyPage : UnionPageBase
    {
        /// <summary>
        /// Null until Start runs; addItem writes into it, so items can only be added after Start.
        /// </summary>
        private UIScrollList cityList;
        public UnionBattleApplyPage()
        {
        }

        public override bool IsHelpBtnActive
        {
            get
            {
                return false;
            }
        }
        public override void BackCallback()
        {
            UnionPage.Inst.SwitchPanel(UnionPanel.BattleGroup);
        }


        public override void Start()
        {
            base.Start();
            UnionPage.Inst.SetTitle(MLString.UnionBattle_BaoMing);
            // top part
            Goblin tipGb = Goblin.Create(transform, "tishi", new Vector3(0, 80.3f, -200), gbd_CommonBg.XiaoTiShi);
            ComUICtrl.CreatText(tipGb.gameObject, new Vector3(-36.81866f, 0, -1f), "Tip", MLString.UnionBattle_ApplyTip, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
            // bg part
            Goblin goGb2 = Goblin.CreateSimple(transform, new Vector3(0, 0, 1), "Union/Battle/result_bg2");
            Rect rect2 = goGb2.GetCellSrcRect(0);
            // Both corners are given in pixels of rect2, the source rect of the background's first
            // cell, and XYPicToLocal converts them into local positions.
            ComUICtrl.DigSizeHole(goGb2.gameObject, "Union/Battle/result_bg2", new Vector3(0, 0, -210), rect2, ComUICtrl.XYPicToLocal(-100, 52, rect2), ComUICtrl.XYPicToLocal(650, MAIN_HEIGHT, rect2));
            // scrolllist part
            cityList = CreateScrollList(59.8f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "CityList", 133.3f, true, 0);
            // title part
            float southTopY = 65.5f;
            ComUICtrl.CreatText(gameObject, new Vector3(-52.2f, southTopY, -220), "Name", MLString.UnionBattle_Apply_City, Color.white, FontSize.SML);
            ComUICtrl.CreatText(gameObject, new Vector3(-21.2f, southTopY, -220), "Start", MLString.UnionBattle_Apply_UnionNum, Color.white, FontSize.SML);
            // Items follow the dictionary's enumeration order; only the values are used and the
            // int keys are ignored.
            foreach (KeyValuePair<int, UnionCityInfo> pair in GameDataMng.UserInfo.Union.Citys)
            {
                addItem(pair.Value);
            }
        }

        private void addItem(UnionCityInfo unionCityInfo)
        {
            UnionBattleApplyItem unionBattleApplyItem = ComUICtrl.CreateComponent<UnionBattleApplyItem>();
            // The item joins the list first, and SetInfo then fills it with the city's data.
            cityList.AddItem(unionBattleApplyItem);
            unionBattleApplyItem.SetInfo(unionCityInfo);
        }
    }
}
