/*
 * Shows the outcome of a union battle: a versus header with both unions' victory points, a
 * member-count footer, and a paged list. The list switches between battle records ranked by
 * victory points and bomb records sorted by time. Init must supply the ResultInfo before Start
 * builds the UI. The pager reads rows through _buffer, which ChangRecordState refills with the
 * keys of RankList or BombList in display order; InitPointItem and InitBombItem turn a row index
 * back into that key. The column labels and the toggle button are rewritten on each switch so they
 * match the list shown.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
namespace UnionBattle
{
    public class ResultPage : UnionPageBase
    {
        private ResultInfo _resultInfo;
        /// <summary>
        /// Toggled before use: Start calls ChangRecordState once, so the default 1 flips to 0 and
        /// the page opens on the battle records; each later button press flips it again.
        /// </summary>
        private int _recordState = 1;//1爆炸记录 	0战斗记录  //默认1
        private ImageButton _btnArrowLeft;
        private ImageButton _btnArrowRight;
        private DJText _txtPage;
        private DJText _middleText;
        private DJText _rightText;
        private UIScrollList _scrollList;
        private UIListPager _pager;
        private ImageButton _bombRecordBtn;
        /// <summary>
        /// Dictionary keys in display order for the current list; row n of the pager shows the
        /// entry whose key is _buffer[n].
        /// </summary>
        private List<int> _buffer = new List<int>();
        public ResultPage()
        {

        }

       /// <summary>
       /// Row callback for the battle-record list: maps the pager's row index through _buffer to a
       /// RankList key, so rows follow the victory-point order set in ChangRecordState.
       /// </summary>
       void InitPointItem(UIListItemContainer ic, int itemNo)
        {
           var item = ic as ResultListItem;
            MemberInfo memberInfo = _resultInfo.RankList[_buffer[itemNo]];
            item.Init(memberInfo);
        }
        /// <summary>
        /// Same as InitPointItem for the bomb list, indexing BombList through _buffer.
        /// </summary>
        void InitBombItem(UIListItemContainer ic, int itemNo)
        {
            var item = ic as ResultListItem;
            BombInfo bombInfo = _resultInfo.BombList[_buffer[itemNo]];
            item.Init(bombInfo);
        }

        /// <summary>
        /// Must run before Start, which reads _resultInfo throughout.
        /// </summary>
        public void Init(ResultInfo resultInfo)
        {
            this._resultInfo = resultInfo;         
        }

        public override void Start()
        {
            base.Start();
            UnionPage.Inst.SetTitle(MLString.UnionBattle_Result);
            UnionPage.Inst.SetLeftBtnText(null);          
            // The win or lose sentence is phrased from UnionOne's side and chosen by its IsWinner
            // flag.
            string resultDesc;              
           //胜负信息
           if(_resultInfo.UnionOne.IsWinner)
            {
              resultDesc = string.Format(MLString.UnionBattle_Result_Win,_resultInfo.UnionOne.Name);
            }
            else
            {
              resultDesc = string.Format(MLString.UnionBattle_Result_Lose,_resultInfo.UnionOne.Name);
            }
            DJText vpLeft; CompareBar compareBar;
            Common.CreateVsInfo(this.gameObject, _resultInfo.UnionOne.Name, _resultInfo.UnionOne.VictoryPoint, _resultInfo.UnionTwo.Name, _resultInfo.UnionTwo.VictoryPoint, resultDesc, -200f, out vpLeft, out compareBar);
            //底
           _bombRecordBtn = ComUICtrl.CreateImageButton(this.gameObject, new Vector3(55.5f, 56f, -205f), "DaoJu/bomb", ChangRecordState, MLString.UnionBattle_ZhaDanJiLu, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1);
           (_bombRecordBtn.spriteText).transform.localPosition = new Vector3(0f, -4.15f, -1f);
           (_bombRecordBtn.texture).transform.localScale = new Vector3(0.8f, 0.8f, 1f);
            Goblin bottom = Goblin.CreateSimple(base.transform, new UnityEngine.Vector3(0f, -9.58394f, 1f), "Union/Battle/result_bg", null, GBE_Anchor.MiddleCenter);
            Rect rect = new Rect(0f, 0f, 640f, 573f);
            ComUICtrl.DigSizeHole(bottom.gameObject, "Union/Battle/result_bg", new Vector3(0f, 0f, -200f), rect, ComUICtrl.XYPicToLocal(0, 54, new Rect?(rect)), ComUICtrl.XYPicToLocal(1000, 430, new Rect?(rect)));
            Goblin.CreateSimple(bottom.transform, new UnityEngine.Vector3(0f, -49.7f, -201f), "Union/Battle/result_bg_bottom", null, GBE_Anchor.MiddleCenter);          
            ComUICtrl.CreateTextDJ(bottom.gameObject, new Vector3(-42.57215f, 54.31943f, -201f), MLString.UnionBattle_WanJia, MLString.WAN_JIA, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
            _middleText = ComUICtrl.CreateTextDJ(bottom.gameObject, new Vector3(5.258137f, 54.31943f, -201f), MLString.UnionBattle_ShengFuShu, MLString.UnionBattle_WinLoseNum, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
           _rightText= ComUICtrl.CreateTextDJ(bottom.gameObject, new Vector3(48.63569f, 54.31943f, -201f), MLString.UnionBattle_JueShengDian, MLString.UnionBattle_VP, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
            // The footer total is the sum of both unions' member counts, e.g. 20 and 18 give 38.
            var total = _resultInfo.UnionOne.Member + _resultInfo.UnionTwo.Member;
            ComUICtrl.CreateTextDJ(bottom.gameObject, new Vector3(0f, -45.16785f, -201f),  MLString.UnionBattle_TotalMember, MLString.UnionBattle_TotalNum + total, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
            string leftUnionInfo =string.Format(MLString.UnionBattle_UnionNum,_resultInfo.UnionOne.Name,_resultInfo.UnionOne.Member); 
            ComUICtrl.CreateTextDJ(bottom.gameObject, new Vector3(-66.07352f, -51.43822f, -201f), "text1", leftUnionInfo, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100);
            string rightUnionInfo = string.Format(MLString.UnionBattle_UnionNum,_resultInfo.UnionTwo.Name, _resultInfo.UnionTwo.Member);
            ComUICtrl.CreateTextDJ(bottom.gameObject, new Vector3(66.07352f, -51.43822f, -201f), "text2",rightUnionInfo, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Right, SpriteText.Alignment_Type.Left, 100);
                
                //列表
                float scrollListLeft = 38.18826f;
                float scrollListTop =-40.36141f;
             _scrollList = this.CreateScrollList(scrollListLeft, scrollListTop, "list", 405f, false, 0f);
            // The pager has to exist before AddController binds its arrows to _pager.Prev and
            // _pager.Next, and before ChangRecordState fills it.
            _pager = gameObject.AddComponent<UIListPager>();
            _pager.OnPageChanged = OnPageChanged;
            _pager.Time = 0.1f;
            _pager.Delay = 0.05f;
             // Runs after the pager is created; the state switch that follows builds the first
             // list.
             AddController ( bottom.gameObject);       
            //默认切换到战斗记录
            this.ChangRecordState();
        }

        /// <summary>
        /// Handler of the record button, also used for the first fill in Start. It flips
        /// _recordState, then empties the pager and _buffer so that no keys from the other
        /// dictionary remain. It relabels the middle and right columns and swaps the button icon
        /// and its scale. It refills _buffer with the chosen dictionary's keys in display order.
        /// Finally it hands the pager the row count and the matching item callback.
        /// </summary>
        void ChangRecordState()
        {
            _recordState= _recordState == 0 ? 1:0;
            _pager.ClearList();
            _buffer.Clear();
            if(_recordState==1)
            {
                _bombRecordBtn.Text = MLString.UnionBattle_ZhaDanJiLu;
                (_bombRecordBtn.texture).transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                _bombRecordBtn.SetTextureDynamic("DaoJu/bomb");
                _middleText.Text = MLString.UnionBattle_DestroyPoint;
                _rightText.Text = MLString.UnionBattle_BombTime;
                _buffer.AddRange(new List<int>(_resultInfo.BombList.Keys));
                // Sorts keys by descending Time: the comparer returns x2.Time − x1.Time, so for
                // times 5 and 9 it gives 4, which places the key with time 9 first.
                _buffer.Sort(delegate(int x1, int x2)
                {
                    return -_resultInfo.BombList[x1].Time+_resultInfo.BombList[x2].Time;
                });
                _pager.Init<ResultListItem>(_scrollList, _resultInfo.BombList.Count, 15, InitBombItem);
            }
            else
            {
                _bombRecordBtn.Text = MLString.UnionBattle_ZhanDouJiLu;
                (_bombRecordBtn.texture).transform.localScale = new Vector3(0.6f, 0.6f, 1f);
                (_bombRecordBtn).SetTextureDynamic("DaoJu/many_taofaling");
                _middleText.Text = MLString.UnionBattle_WinLoseNum;
                _rightText.Text = MLString.UnionBattle_VP;
                _buffer.AddRange(new List<int>(this._resultInfo.RankList.Keys));
                // Descending by VictoryPoint in the same way, so the member with the most points
                // is row 0.
                _buffer.Sort(delegate(int x1, int x2)
                {
                    return -_resultInfo.RankList[x1].VictoryPoint + _resultInfo.RankList[x2].VictoryPoint;
                });
                _pager.Init<ResultListItem>(_scrollList, _resultInfo.RankList.Count, 15, InitPointItem);
            }
            _pager.FadeIn();
        }
        /// <summary>
        /// Keeps the "current / total" page label in step with the pager; returns early while
        /// _txtPage is still null, as it is until AddController creates it.
        /// </summary>
        private void OnPageChanged()
        {
            if (_txtPage == null)
            {
                return;
            }
            _txtPage.Text = string.Format("{0} / {1}", _pager.CurPageNo, _pager.TotalPage);
        }
        /// <summary>
        /// Builds the navigation row under the given parent: two arrow buttons on either side of a
        /// page-number label, all at the same height.
        /// </summary>
        private void AddController(GameObject parent)
        {          
            _btnArrowLeft = ComUICtrl.CreateImageButton
               (parent,
               new Vector3(-36f, -35.45275f, -202f),
               "CommonBg/jiantou",
               _pager.Prev,
               string.Empty,
               SpriteText.Anchor_Pos.Middle_Center,
               SpriteText.Alignment_Type.Center,
               100,
               1);
            // Both arrows share one texture, so the left one is turned 180 degrees about Y to face
            // the other way.
            _btnArrowLeft.transform.Rotate(0, 180, 0);
            _btnArrowRight= ComUICtrl.CreateImageButton
                (parent,
                new Vector3(36f, -35.45275f, -202f),
                "CommonBg/jiantou",
                _pager.Next,
                string.Empty,
                SpriteText.Anchor_Pos.Middle_Center,
                SpriteText.Alignment_Type.Center,
                100,
                1);
            _txtPage=ComUICtrl.CreateTextDJ
                (parent,
                new Vector3(0f, -35.45275f, -202f),
                "page",
                string.Empty,
                Color.white,
                FontSize.BIG,
                SpriteText.Anchor_Pos.Middle_Center,
                SpriteText.Alignment_Type.Left,
                100);           
        }      

        /// <summary>
        /// Back leaves the result view for the Battle panel.
        /// </summary>
        public override void BackCallback()
        {
            UnionPage.Inst.SwitchPanel(UnionPanel.Battle);
        }

        public override bool isTopAll()
        {
            return false;
        }
    }
}
