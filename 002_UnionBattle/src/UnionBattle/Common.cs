/*
 * Static helpers for the union battle screens. They draw the stronghold map and the versus header,
 * and they fetch battle data and open the matching panel. Each request method passes a private
 * callback to WebRequestHelper. The callback converts the JSON into a typed object with
 * GameDataMng.JsonToObject and hands it to UnionPage.Inst.SwitchPanel. CheckRoundEnd and
 * ResetCheckRoundEnd share a static flag, so the round-end dialog appears at most once until the
 * flag is reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LitJson;

namespace UnionBattle
{
    public class Common : UnionPageBase
    {
        /// <summary>
        /// Shared by every caller: CheckRoundEnd sets it when it shows the dialog, and only
        /// ResetCheckRoundEnd clears it.
        /// </summary>
        private static bool roundEndChecked;
        private static Action ati;
        public static void CreateMap(GameObject parent, bool bShowSword = false)
        {
            MapInfo info = Config.Inst.MapInfo;

            GameObject map = ComUICtrl.CreateObj(parent, new Vector3(0f, 0f, -1f), "zhanluetu", false);

            // Draws the strongholds the union holds plus the next one, capped at the map total.
            // Example: 7 on the map and 2 held draws cities 0–2; all 7 held draws 7. Entries are
            // read by dictionary key 0..num-1.
            int num = Mathf.Min(info.StrongholdNum, GameDataMng.UserInfo.Union.StrongholdNum + 1);
            for (int i = 0; i < num; i++)
            {
                StrongholdInfo item = info.Strongholds[i];
                Goblin city = Goblin.CreateSimple(map.transform, item.Position, "Union/Battle/" + item.StrongholdName, null, GBE_Anchor.MiddleCenter);
                city.name = "city " + i;
                // The last city drawn is grayed as the next target, unless the union already holds
                // every stronghold. The sword animation is added only on request. Every other city
                // gets the Union/Battle/qi sprite.
                if (i == num - 1 && GameDataMng.UserInfo.Union.StrongholdNum != info.StrongholdNum)
                {
                    city.SetGray();
                    if (bShowSword)
                    {
                        SpriteSheet act = ComUICtrl.CreateSpriteSheet(city.gameObject, new Vector3(0, 0, -1), "TextureAnimations/Btn_Animation/act", 6, true, null);
                        act.speed = 4;
                    }
                }
                else Goblin.CreateSimple(city.transform, new Vector3(3.383732f, -0.8761444f, -1f), "Union/Battle/qi", null, GBE_Anchor.MiddleCenter);
                // In Config only index 0 has no road name, so the first city is drawn without a
                // road.
                if (!string.IsNullOrEmpty(item.RoadName))
                    Goblin.CreateSimple(map.transform, item.RoadPosition, "Union/Battle/" + item.RoadName, null, GBE_Anchor.MiddleCenter);
            }
        }

        /// <summary>
        /// Builds the versus banner at the given depth with color-tagged union names. The tip text
        /// and the compare bar are returned through out parameters, so callers can update them
        /// later.
        /// </summary>
        public static void CreateVsInfo(GameObject parent, string myUnionName, int myVictoryPoint, string enemyUnionName, int enemyVictoryPoint, string tip, float depth, out DJText djText, out CompareBar compareBar)
        {
            Goblin GB_Vs = Goblin.CreateSimple(parent.transform, new Vector3(0, 77.91451f, depth), "Union/Battle/vs_bg", null, GBE_Anchor.MiddleCenter);
            ComUICtrl.CreateTextDJ(GB_Vs.gameObject, new Vector3(-36.15973f, 5.363037f, -1), "my union", "[#F66525]" + myUnionName, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
            Goblin.CreateSimple(GB_Vs.gameObject.transform, new Vector3(0f, 4.966461f, -1f), "Union/Battle/txt_vs", null, GBE_Anchor.MiddleCenter);
            ComUICtrl.CreateTextDJ(GB_Vs.gameObject, new Vector3(36.15973f, 5.363037f, -1), "enemy union", "[#5FCEFC]" + enemyUnionName, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

            compareBar = CreateCompareBar(GB_Vs.transform, new Vector3(0, -10.62273f, -1f), myVictoryPoint, enemyVictoryPoint);
            Goblin.CreateSimple(GB_Vs.transform, new Vector3(0f, -22.04086f, -1f), "Union/Battle/top", null, GBE_Anchor.MiddleCenter);

            // The tip is at z -2, in front of the "top" sprite at -1 on the same spot.
            djText = ComUICtrl.CreateTextDJ(GB_Vs.gameObject, new Vector3(0f, -22.04086f, -2), "tip", tip, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        }

        /// <summary>
        /// Creates a bare GameObject under parent and attaches a CompareBar. Init only stores the
        /// values; the bar builds its visuals when Unity calls its Start.
        /// </summary>
        public static CompareBar CreateCompareBar(Transform parent, Vector3 pos, int leftValue, int rightValue)
        {
            GameObject GB_Bar = new GameObject("CompareBar");
            GB_Bar.transform.parent = parent;
            GB_Bar.transform.localPosition = pos;
            GB_Bar.transform.localRotation = Quaternion.identity;

            CompareBar cb = GB_Bar.AddComponent<CompareBar>();
            cb.Init(leftValue, rightValue);
            return cb;
        }

        public static void ViewReward()
        {
            WebRequestHelper.WarReward(viewRewardCallback);
        }
        private static void viewRewardCallback(JsonData data)
        {
            Rewards rewards = GameDataMng.JsonToObject<Rewards>(data);
            // The parsed rewards become the BattleReward panel's argument.
            UnionPage.Inst.SwitchPanel(UnionPanel.BattleReward, rewards);
        }

        /// <summary>
        /// Fetches battle data against the given enemy union and reopens the UnionBattle panel with
        /// it.
        /// </summary>
        public static void RefleshBattleInfo(int enemyUnionId)
        {
            WebRequestHelper.MainUnionWar(refleshCallback, enemyUnionId);
        }
        private static void refleshCallback(JsonData data)
        {
            UnionBattleInfo battleInfo = GameDataMng.JsonToObject<UnionBattleInfo>(data);
            UnionPage.Inst.SwitchPanel(UnionPanel.UnionBattle, battleInfo);
        }

        /// <summary>
        /// enemyId defaults to 0 and is passed to the request unchanged.
        /// </summary>
        public static void ViewHistory(int enemyId=0)
        {
            WebRequestHelper.WarHistory(viewHistoryCallback, enemyId);
        }
        private static void viewHistoryCallback(JsonData data)
        {
            ResultInfo result = GameDataMng.JsonToObject<ResultInfo>(data);
            UnionPage.Inst.SwitchPanel(UnionPanel.BattleResult, result);
        }

        public static void GetUnionList(Action<JsonData> callback)
        {
            WebRequestHelper.GetBattleUnionList(callback);
        }

        // 查看分析
        public static void ShowAnalysis()
        { WebRequestHelper.ShowAnalysis(new Action<JsonData>(showAnalysisCallback)); }
        private static void showAnalysisCallback(JsonData data)
        {
            // The server's int-keyed JSON object is parsed as a dictionary. The keys are dropped
            // and the values are listed in the dictionary's enumeration order.
            Dictionary<int, string> analysisDic = GameDataMng.JsonToObject<Dictionary<int, string>>(data);
            List<string> analysisList = new List<string>(analysisDic.Values);
            UnionPage.Inst.SwitchPanel(UnionPanel.ShowAnalysis, analysisList);
        }

        public static void Fight(int unionId)
        {
            // The lambda captures unionId, so the opponent panel receives it together with the
            // parsed opponent list.
            WebRequestHelper.EnemyMember(msg =>
            {
                fightCallback(msg, unionId);
            }, unionId);
        }
        private static void fightCallback(JsonData data, int unionId)
        {
            OpponentList ol = GameDataMng.JsonToObject<OpponentList>(data);
            UnionPage.Inst.SwitchPanel(UnionPanel.BattleOpponent, ol, unionId);
        }

        public static void ResetCheckRoundEnd()
        {
            roundEndChecked = false;
        }

        public static void CheckRoundEnd()
        {
            // Runs only when the countdown is approximately zero and no dialog has been shown yet.
            // The flag is set before the dialog, so repeated calls don't stack dialogs.
            if (!roundEndChecked && Mathf.Approximately(GameDataMng.UserInfo.Union.Countdown, 0))
            {
                roundEndChecked = true;
                string desc = MLString.UnionBattle_End;
                // Example: round 2 of 3 shows the round-end text formatted with 2; round 3 of 3
                // shows the battle-end text.
                if (GameDataMng.UserInfo.Union.Round < GameDataMng.UserInfo.Union.MaxRound)
                {
                    desc = string.Format(MLString.UnionBattle_RoundEnd, GameDataMng.UserInfo.Union.Round);
                }
                ComUICtrl.CreateDialogTip(UnionPage.Inst.gameObject, desc, null,
                    () =>
                    {
                        // Confirming the dialog returns to the Battle panel.
                        UnionPage.Inst.SwitchPanel(UnionPanel.Battle);
                    }, string.Empty);
            }
        }
    }
}
