/*
 * Draws one city row in a union battle application list and handles its two buttons. Start2 builds
 * the background, text fields and buttons, and SetInfo fills them afterwards from a UnionCityInfo
 * or clears them on null. The check button fetches the city's applicant unions and opens the city
 * info panel. The apply button applies for or cancels the city depending on its current state.
 * Both reply handlers refresh every row of the enclosing scroll list from the shared city table.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

namespace UnionBattle
{
    public class UnionBattleApplyItem : UIListItemContainer
    {
        private SpriteText cityName;
        private SpriteText applyNum;

        private TexButton applyBtn;
        private TexButton checkBtn;

        private UnionCityInfo cityInfo;
        /// <summary>
        /// ID last read through CityID. It survives SetInfo(null), so a cleared row still keeps the
        /// city it last showed.
        /// </summary>
        private int cityId;

        public UnionCityInfo CityInfo { get { return cityInfo; } }
        public int CityID
        {
            get
            {
                if(cityInfo != null)
                {
                    cityId = cityInfo.ID;
                }
                return cityId;
            }
        }

        public override void Start2()
        {
            base.Start2();
            Goblin bgCell = Goblin.CreateSimple(transform, gbd_Union.ResultCell, new Rect(0, 0, 640.0f, 68.0f), "GbBg");
            // Even-indexed rows get the blue background, giving alternating stripes.
            if (index % 2 == 0)
            {
                bgCell.SetCellTexture("Union/Battle/result_cell_blue");
            }

            cityName = ComUICtrl.CreatText(bgCell.gameObject, new Vector3(-52.2f, 0, -1), "City_" + index, 
                string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);

            applyNum = ComUICtrl.CreatText(bgCell.gameObject, new Vector3(-21.2f, 0, -1), "Apply_" + index,
                string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);

            checkBtn = ComUICtrl.CreateTexButton(bgCell.gameObject, new Vector3(14.5f, 0, -1), () =>
            {
                // A cleared row has no city, so the click is ignored.
                if (cityInfo == null)
                {
                    return;
                }
                WebRequestHelper.GetCityApplyInfo(
                    (JsonData msg) =>
                    {
                        // Starts empty, so a reply without "unionList" still opens the panel with
                        // no unions.
                        Dictionary<int, UnionBattleRankPage.UnionConfig> unionList = new Dictionary<int,UnionBattleRankPage.UnionConfig>();
                        if (msg.ContainsKey("unionList"))
                        {
                            unionList = GameDataMng.JsonToObject<Dictionary<int, UnionBattleRankPage.UnionConfig>>(msg["unionList"]);
                        }
                        // The title is read from the row's city when the reply arrives.
                        UnionPage.Inst.SetTitle(CityInfo.CityName);
                        UnionPage.Inst.SwitchPanel(UnionPanel.BattleCityInfo, new List<UnionBattleRankPage.UnionConfig>(unionList.Values));
                    }, cityInfo.ID);
            }, MLString.CHA_KAN, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

            checkBtn.StableScale = new Vector3(0.682f, 0.667f, 1);

            applyBtn = ComUICtrl.CreateTexButton(bgCell.gameObject, new Vector3(47.5f, 0, -1), () =>
            {
                if (cityInfo == null)
                {
                    return;
                }
                // The checks run in order: conquered cities can't be applied for, then the member
                // needs declare-battle permission.
                if (cityInfo.IsConquered())
                {
                    ComUICtrl.CreatePopTip(MLString.UnionBattle_Apply_HasConquered);
                    return;
                }

                if (!GameDataMng.UserInfo.Union.UnionMember.CanDeclareBattle)
                {
                    ComUICtrl.CreatePopTip(MLString.UnionBattle_Apply_Limit);
                    return;
                }

                // The same button toggles. An applied city sends a cancel, and any other city
                // sends an application.
                if (cityInfo.IsApplied())
                {
                    WebRequestHelper.CancelUnionWar(Cancel, cityInfo.ID);
                }
                else
                {
                    WebRequestHelper.ApplyUnionWar(Apply, cityInfo.ID);
                }
            }, MLString.UnionBattle_BaoMing, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

            applyBtn.StableScale = new Vector3(0.682f, 0.667f, 1);
        }

        /// <summary>
        /// Call after Start2, since it writes to controls created there. Null clears the row and
        /// greys its buttons.
        /// </summary>
        public void SetInfo(UnionCityInfo cityInfo)
        {
            this.cityInfo = cityInfo;
            if(cityInfo == null)
            {
                cityName.Text = string.Empty;
                applyNum.Text = string.Empty;
                applyBtn.SetGray();
                checkBtn.SetGray();
            }
            else
            {
                cityName.Text = cityInfo.CityName;
                applyNum.Text = cityInfo.ApplyNum.ToString();
                checkBtn.SetCommon();
                if (cityInfo.IsConquered())
                {
                    applyBtn.Text = MLString.UnionBattle_Apply_HasConquered;
                    applyBtn.SetGray();
                }
                else if (cityInfo.IsApplied())
                {
                    applyBtn.Text = MLString.QU_XIAO;
                    applyBtn.SetCommon();
                }
                else
                {
                    applyBtn.Text = MLString.UnionBattle_BaoMing;
                    applyBtn.SetCommon();
                }
            }
        }

        /// <summary>
        /// Error "1" shows a tip and still refreshes the rows. Error "2" switches to the battle
        /// panel and skips the refresh. With no Error, or with any other code, the rows just
        /// refresh.
        /// </summary>
        private void Apply(LitJson.JsonData msg)
        {
            if (msg.ContainsKey("Error"))
            {
                string error = (string)msg["Error"];
                if(error == "1")
                {
                    ComUICtrl.CreatePopTip(MLString.UnionBattle_Apply_HasConqueredError);
                }
                else if(error == "2")
                {
                    ComUICtrl.CreatePopTip(MLString.UnionBattle_Apply_HasBattled);
                    UnionPage.Inst.SwitchPanel(UnionPanel.Battle);
                    return;
                }
            }


            // Refreshes every row in the list, not only this one, from the city table as it stands
            // when the reply is handled.
            UIScrollList list = GetScrollList();
            for(int i=0;i<list.Count;i++)
            {
                // Items of other types cast to null and are skipped.
                UnionBattleApplyItem item = list.GetItem(i) as UnionBattleApplyItem;
                if(item != null)
                {
                    UnionCityInfo city;
                    // A city missing from Citys gives null and clears that row. CityID keeps the
                    // last known ID, so a cleared row is still looked up.
                    GameDataMng.UserInfo.Union.Citys.TryGetValue(item.CityID, out city);
                    item.SetInfo(city);
                }
            }
        }

        /// <summary>
        /// Same shape as Apply, with a cancel-specific message for error "1".
        /// </summary>
        private void Cancel(LitJson.JsonData msg)
        {
            if (msg.ContainsKey("Error"))
            {
                string error = (string)msg["Error"];
                if (error == "1")
                {
                    ComUICtrl.CreatePopTip(MLString.UnionBattle_Apply_HasCanceledError);
                }
                else if (error == "2")
                {
                    ComUICtrl.CreatePopTip(MLString.UnionBattle_Apply_HasBattled);
                    UnionPage.Inst.SwitchPanel(UnionPanel.Battle);
                    return;
                }
            }
            UIScrollList list = GetScrollList();
            for (int i = 0; i < list.Count; i++)
            {
                UnionBattleApplyItem item = list.GetItem(i) as UnionBattleApplyItem;
                if (item != null)
                {
                    UnionCityInfo city;
                    // Same lookup as in Apply: a city absent from the table clears the row through
                    // SetInfo(null).
                    GameDataMng.UserInfo.Union.Citys.TryGetValue(item.CityID, out city);
                    item.SetInfo(city);
                }
            }
        }
    }
}
