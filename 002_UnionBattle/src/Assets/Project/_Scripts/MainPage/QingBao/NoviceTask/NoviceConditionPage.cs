/*
 * Builds a novice-task page for the player's current round: reward cards in a three-slot carousel
 * at the top, and below it a vertical list of condition buttons that each open the screen where
 * that condition is done. Each card's scale, position and overlay colour come from three parallel
 * slot arrays, and ScrollListTo_Internal blends each card between two slots from a fractional
 * scroll position. OnInput turns pointer events into ListDragged calls, which convert horizontal
 * drag distance into slots, and into PointerReleased calls. LateUpdate samples the drag speed
 * while the pointer is held. After release it lets that speed decay and then eases the carousel
 * onto a whole slot.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Project._Scripts.MainPage.QingBao.NoviceTask
{
    internal class NoviceConditionPage : PageBase
    {
        // The control members that OnInput and ListDragged use; a page is not an EZ GUI control.
        private bool m_controlIsEnabled = true;
        private bool controlIsEnabled { get { return m_controlIsEnabled; } }
        /// <summary>
        /// Called by OnInput with the pointer info by reference, after tap detection and before the
        /// drag or release handling, so it can change the event that is then acted on.
        /// </summary>
        private EZInputDelegate inputDelegate;
        /// <summary>
        /// When set, every pointer event is passed on to this after the page has handled it, and
        /// also when the page is disabled.
        /// </summary>
        private IUIObject Container;
        private UIScrollList _conditionList;
        /// <summary>
        /// Holds one root per reward card, in reward order. Index i here and in _zheDangList belong
        /// to the same card, and i also picks that card's starting slot in the slot arrays.
        /// </summary>
        private readonly List<Goblin> _wuJiangList = new List<Goblin>();
        private readonly List<Goblin> _zheDangList = new List<Goblin>();
        /// <summary>
        /// Maps condition type to a state value. A value of -1 disables that condition's button and
        /// adds the over_txt stamp.
        /// </summary>
        private Dictionary<int, int> _achievement;
        private UIScrollList _middleBtnList;
        private TexStateButton _nowButton;

        #region 操作

        /// <summary>
        /// _scrollPos is the carousel position in slots: its integer part picks each card's slot
        /// and its fraction says how far the card has moved toward the next slot. _scrollDelta is
        /// the latest drag step, in slots.
        /// </summary>
        private float _scrollPos;
        private float _scrollDelta;
        private bool _isScrolling;

        private float _lastTime;
        private float _timeDelta;
        private float _inertiaLerpTime;
        /// <summary>
        /// Holds the drag step sampled while the pointer is held. On release it becomes
        /// _scrollDelta, which then decays.
        /// </summary>
        private float _scrollInertia;

        /// <summary>
        /// Slot 0 is the front card: larger, centred and nearest the camera at z -30. Slots 1 and 2
        /// are smaller, 47 units to the left and right.
        /// </summary>
        private readonly Vector3[] _scales = new Vector3[]
        {
            new Vector3(0.7472f, 0.7472f, 1),
            new Vector3(0.53651f, 0.53651f, 1),
            new Vector3(0.53651f, 0.53651f, 1)
        };

        private readonly Vector3[] _positions = new Vector3[]
        {
            new Vector3(0, 30.71741f , -30),
            new Vector3(-47, 30.71741f , -1),
            new Vector3(47, 30.71741f , -1)
        };

        /// <summary>
        /// Overlay colour per slot: the front card gets none, and side cards are dimmed by
        /// half-transparent black.
        /// </summary>
        private readonly Color[] _colors = new Color[]
        {
            Color.clear,
            new Color(0f, 0f, 0f, 0.5f),
            new Color(0f, 0f, 0f, 0.5f)
        };

        private float _scrollDecelCoef = 0.2f; // higher values yeild faster decel
        private bool _noTouch = true;
        private bool _autoSnaping = false;

        /// <summary>
        /// The whole-slot position the carousel eases toward once the released drag has settled.
        /// </summary>
        private float _autoSnapDst;
        private float _inertiaLerpInterval = 0.06f; //每隔0.06秒更新
        /// <summary>
        /// The local drag distance that makes up one slot: a 50-unit drag moves the carousel by
        /// 1.0.
        /// </summary>
        private float _amtOfPlay = 50; //滑动的触发量
        /// <summary>
        /// Mathf.Lerp clamps its factor to 1, so each inertia sample simply takes the latest drag
        /// step.
        /// </summary>
        private float _lowPassFilterFactor = 4f / 3; //滑动的缓冲力度

        #endregion
        #region Init

        public override int BG_Top_Y
        {
            get { return MAIN_TOP; }
        }

        public NoviceConditionPage()
        {
        }

        /// <summary>
        /// Must run before Start, which reads this map while building the condition buttons.
        /// </summary>
        public void SetData(Dictionary<int, int> achievement)
        {
            _achievement = achievement;
        }

        public override void Start()
        {
            base.Start();
            CreateWuJiangList();
            //加碰撞
            BoxCollider boxcollider = gameObject.AddComponent<BoxCollider>();
            // The collider covers the card area: 134 by 64 units, centred 30 up, at the front
            // slot's depth.
            boxcollider.size = new Vector3(134, 64);
            boxcollider.center = new Vector3(0, 30, -30);
        }

        /// <summary>
        /// Several types share one target. LiuNian only shows a 2.5-second tip, and an unknown type
        /// is only logged.
        /// </summary>
        private void SelectMeth(int type)
        {  
            MyDebug.LogError(type.ToString());
            switch (type)
            {
                //主界面 内政页
                case (int) NoviceType.ZhuPage:
                case (int) NoviceType.NeiZhengPage:
                case (int) NoviceType.NeiZheng:
                    MainMenuMeths.Inst.SetBtnMainNeiZheng();
                    break;
                //巴扎
                case (int) NoviceType.Bazaar1:
                case (int) NoviceType.Bazaar2:
                case (int) NoviceType.Bazaar3:
                    MainMenuMeths.Inst.SetBtnMainBazaar();
                    break;
                //强化
                case (int) NoviceType.Strength:
                    MainMenuMeths.Inst.SetBtnMainQiangHua();
                    break;
                //出征
                case (int) NoviceType.GongChengZhan:
                    MainMenuMeths.Inst.CreateGongChengZhanPage();
                    break;
                //留念
                case (int) NoviceType.LiuNian:
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("DENG_LU_TI_SHI"), 2.5f);
                    break;
                //竞技场
                case (int) NoviceType.JinJiChang:
                    MainMenuMeths.Inst.GotoArenaCallback();
                    break;
                //邀请
                case (int) NoviceType.YaoQing:
                    CreatePage<YaoQingPage>(false);
                    break;
                //设置
                case (int) NoviceType.SheZhi:
                    MainMenuMeths.Inst.CreateGeRenZhanPage();
                    break;
                default:
                    MyDebug.LogError("Wrong task type");
                    break;
            }
        }

        private void CreateWuJiangList()
        {
            //显示武将
            NoviceInfo round;
            // If the current round has no entry, nothing is built, and the slot layout loop below
            // finds no cards.
            if (GameDataMng.GameInfo.TaskNovice.TryGetValue(GameDataMng.UserInfo.NoviceRound, out round))
            {
                foreach (var reward in round.Reward)
                {
                    CreateOneWuJiang(reward.Value);
                }
                // Buttons stack downward from yPos. With the usual spacing the third button sits
                // at -11.14 - 2 * 15.39 = -41.93. A round of exactly five conditions starts higher
                // and packs tighter.
                int i = 0;
                float yPos = -11.14333f;
                float interval = 15.3944f;
                if (round.Novice.Count == 5)
                {
                    yPos = -6.956543f;
                    interval = 12.30226f;
                }
                GameObject parent = ComUICtrl.CreateObj(gameObject, Vector3.zero, "ConObj");
                foreach (var condition in round.Novice)
                {
                    // Copied so that each button's callback keeps its own condition.
                    NoviceCondition tempItem = condition.Value;
                    TexButton button = ComUICtrl.CreateTexButton(parent,
                        new Vector3(0, yPos - interval*i++, 0),
                        () => SelectMeth(tempItem.Type),
                        condition.Value.Name,
                        "NoviceTask/di_0", SpriteText.Anchor_Pos.Middle_Left);
                    Vector3 textPos = button.spriteText.transform.localPosition;
                    textPos.x = -41.25f;
                    button.spriteText.transform.localPosition = textPos;
                    var left = Goblin.CreateSimple(button.transform, new Vector3(50.03227f, 0.0f, -1), "NoviceTask/biangkuang");
                    left.transform.Rotate(0, 0, 180);
                    Goblin.CreateSimple(button.transform, new Vector3(-50.03227f,0.0f, -1),"NoviceTask/biangkuang");
                    // A type missing from the achievement map throws here and is swallowed,
                    // leaving the button with the enabled state it was created with.
                    try
                    {
                        button.controlIsEnabled = _achievement[condition.Value.Type] != -1;
                    }
                    catch (KeyNotFoundException)
                    {
                    }
                    if (!button.controlIsEnabled)
                    {
                        var overTXT =
                            Goblin.CreateSimple(button.transform, new Vector3(36.84348f, 0.0f, -5), "JiangLi/over_txt");
                        overTXT.transform.Rotate(0, 0, 355.4047f);
                        overTXT.transform.localScale = new Vector3(0.7021691f, 0.7021691f, 1f);
                    }
                    else
                    {
                        ComUICtrl.CreateTexturesAnimation(button.gameObject, new Vector3(38, 0.0f, -2), "XuanShang/jiantou", 10, 3);
                    }
                }
            }
            else
            {
                MyDebug.LogError("Round " + GameDataMng.UserInfo.NoviceRound + " is empty.");
            }
            //初始化
            for (int i = 0; i < _wuJiangList.Count; i++)
            {
                _wuJiangList[i].transform.localScale = _scales[i];
                _wuJiangList[i].transform.localPosition = _positions[i];
                _zheDangList[i].SetCellColor(_colors[i]);
            }
        }

        /// <summary>
        /// Builds one reward card under the page and adds it, together with its overlay, to the two
        /// parallel lists, so the order of the rewards sets each card's list index.
        /// </summary>
        private void CreateOneWuJiang(NoviceReward rewardInfo)
        {
            float z = 0;
            CardOrgAttr card = GameDataMng.GameInfo.CardAllInfo[rewardInfo.CardID];

            Goblin cardBg = Goblin.Create(transform, "Card",
                new Vector3(0,0, -1),
                new GB_Goblin_Info ( SelectInfo() )
            );
            cardBg.transform.localScale = new Vector3(0.7472f, 0.7472f, 1);
            cardBg.SetCellColor(Color.clear, 1);
            cardBg.SetCellColor(Color.clear);
            cardBg.SetCellTexture("CommonBg/card_kuang_" + card.Grade, 2, 0, 0.5f);
            Goblin bgTexture = Goblin.CreateSimple(cardBg.transform, new Vector3(0.0f, 0.0f, z + 4), "CardBG/" + card.ImageBg);
            // The HD build uses exactly half the non-HD scale for the background image.
            if (GameConfig.IsHdVer)
            {
                bgTexture.transform.localScale = new Vector3(0.679759f, 0.679759f, 1f);
            }
            else
            {
                bgTexture.transform.localScale = new Vector3(1.359518f, 1.359518f, 1f);
            }
            Goblin cardTexture = Goblin.CreateSimple(bgTexture.transform, new Vector3(0, 0f, -1), "Cards/" + card.Image);
            // Card 2026's art is mirrored by turning it 180 degrees about Y.
            if (card.ID == 2026)
            {
                cardTexture.transform.Rotate(0, 180, 0);
            }
            Goblin nameBg = Goblin.CreateSimple(cardBg.transform, new Vector3(20.526138f, 13.837859f, 2f), "NoviceTask/txtBg");
            ComUICtrl.CreatText(nameBg.gameObject, new Vector3(0.75f, 14.293967f, -3f + z), "Name", card.Name, Color.white, FontSize.SML);
            float xPos = -12.5f;
            float y = -2.880947f;
            float interval = 7.25186f;
            SpriteText attackText = ComUICtrl.CreatText(nameBg.gameObject, new Vector3(xPos, y, -3f + z),
                "Attack", MLString.GONG_JI_LI + MLString.quanJiao_maoHao, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
            // The grade value is placed 2 units beyond the label's boundary.x.
            SelectNode.GetDataSegment(attackText.gameObject, rewardInfo.Attack, attackText.boundary.x + 2f);

            SpriteText defenceText = ComUICtrl.CreatText(nameBg.gameObject, new Vector3(xPos, y - interval, -3f + z),
                "Defence", MLString.FANG_YU_LI + MLString.quanJiao_maoHao, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
            SelectNode.GetDataSegment(defenceText.gameObject, rewardInfo.Defense, defenceText.boundary.x + 2f);

            SpriteText HPText = ComUICtrl.CreatText(nameBg.gameObject, new Vector3(xPos, y - interval * 2, -3f + z),
                "HP", MLString.SHENG_MING_ZHI + MLString.quanJiao_maoHao, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
            SelectNode.GetDataSegment(HPText.gameObject, rewardInfo.HP, HPText.boundary.x + 2f);

            #region Stars

            // Stars are centred on x = 0. For grade 3, x starts at -(3 - 1) * 5.35 / 2 = -5.35, so
            // the stars sit at -5.35, 0 and 5.35.
            float x = -(card.Grade - 1) * 5.35059f / 2;
            for (int i = 0; i < card.Grade; i++)
            {
                Goblin.CreateSimple(nameBg.transform, new Vector3(x, 4.657558f, -3f), "comm/star3");
                x += 5.35059f;
            }

            #endregion
            _wuJiangList.Add(cardBg);

            // A 356-by-356 single-colour overlay in front of the card. ScrollListTo_Internal tints
            // it per slot to dim the side cards.
            Goblin zheDang = Goblin.CreateSimple(cardBg.transform, gbd_CommonBg.singleColor, new Rect(0, 0, 356, 356), "ZheDang",
                GBE_Anchor.MiddleCenter);
            zheDang.transform.localPosition = new Vector3(0.0f, 0.0f, -5);
            _zheDangList.Add(zheDang);
        }

        private GB_Goblin_Info SelectInfo()
        {
            return gbd_comm.CommonCard_B;
        }

        /// <summary>
        /// Places every card for a fractional scroll position. For example, pos 1.25 gives integer
        /// part 1 and fraction 0.25, so card 0 sits in slot 1 and is 25% of the way to slot 2 in
        /// scale, position and overlay colour.
        /// </summary>
        protected void ScrollListTo_Internal(float pos)
        {
            if (float.IsNaN(pos))
            {
                return;
            }

            if (Mathf.Approximately(_scrollPos, pos))
            {
                return;
            }

            _scrollPos = pos;
            // The cast truncates toward zero, so a negative pos gives a negative fraction. For
            // example, -0.5 keeps integer part 0 and fraction -0.5, so card 0 moves halfway from
            // slot 0 toward slot CalIndex(-1) = 2.
            float scrollMod = pos - (int)pos;
            for (int i = 0; i < _wuJiangList.Count; i++)
            {
                int circleIndex = CalIndex(i + (int)_scrollPos);
                int index;
                Vector3 scale;
                Vector3 position;
                Color color;

                if (scrollMod < 0f)
                {
                    index = CalIndex(circleIndex - 1);
                    scale = Vector3.Lerp(_scales[circleIndex], _scales[index], -scrollMod);
                    position = Vector3.Lerp(_positions[circleIndex], _positions[index], -scrollMod);
                    color = Color.Lerp(_colors[circleIndex], _colors[index], -scrollMod);
                }
                else
                {
                    index = CalIndex(circleIndex + 1);
                    scale = Vector3.Lerp(_scales[circleIndex], _scales[index], scrollMod);
                    position = Vector3.Lerp(_positions[circleIndex], _positions[index], scrollMod);
                    color = Color.Lerp(_colors[circleIndex], _colors[index], scrollMod);
                }

                _wuJiangList[i].transform.localPosition = position;
                _wuJiangList[i].transform.localScale = scale;
                _zheDangList[i].SetCellColor(color);
            }
        }

        /// <summary>
        /// Wraps any index into 0..2 by adding or subtracting 3 recursively: 5 gives 2, and -4
        /// gives -1 and then 2.
        /// </summary>
        private int CalIndex(int index)
        {
            if (index > 2)
            {
                return CalIndex(index - 3);
            }
            if (index < 0)
            {
                return CalIndex(index + 3);
            }
            return index;
        }
        #endregion

        #region Input

        /// <summary>
        /// Turns one drag step into a scroll step. The current and previous pointer rays are cut
        /// with the page's plane, the hit points are taken into local space, and the x difference
        /// is divided by _amtOfPlay. Dragging 25 local units to the right gives -0.5, which moves
        /// every card half a slot back.
        /// </summary>
        public void ListDragged(POINTER_INFO ptr)
        {
            if (!controlIsEnabled)
            {
                return;
            }
            _autoSnaping = false;

            // project mouse ray and prev mouse ray onto the plane's normal
            // to determine how far from the plane of the button the 
            // ray has to travel to hit the plane
            Vector3 curDir;
            Vector3 prevDir;
            float rayDist;

            Plane plane = new Plane();

            // A pointer that did not move clears the drag step, so the next inertia sample in
            // LateUpdate is zero.
            if (Mathf.Approximately(ptr.inputDelta.sqrMagnitude, 0))
            {
                _scrollDelta = 0f;
                return;
            }

            //cache the plane of the button
            plane.SetNormalAndPosition(this.transform.forward * -1, this.transform.position);
            //project the rays
            plane.Raycast(ptr.ray, out rayDist);
            curDir = ptr.ray.origin + ptr.ray.direction * rayDist;
            plane.Raycast(ptr.prevRay, out rayDist);
            prevDir = ptr.prevRay.origin + ptr.prevRay.direction * rayDist;


            curDir = this.transform.InverseTransformPoint(curDir);
            prevDir = this.transform.InverseTransformPoint(prevDir);
            Vector3 dirDelta = curDir - prevDir;

            _scrollDelta = (-dirDelta.x/_amtOfPlay);

            float newValue = _scrollPos + _scrollDelta;

            ScrollListTo_Internal(newValue);

            // Marks a touch in progress, so LateUpdate samples inertia and holds off snapping.
            _noTouch = false;
            _isScrolling = true;
        }

        //最後一個放开
        private void PointerReleased()
        {
            // From here LateUpdate treats the carousel as released. A non-zero sampled inertia
            // becomes the delta that decays before the snap.
            _noTouch = true;

            if (System.Math.Abs(_scrollInertia) > 0)
            {
                _scrollDelta = _scrollInertia;
            }
            _scrollInertia = 0;
        }

        /// <summary>
        /// Classifies the pointer event, lets inputDelegate change it, then drives dragging or
        /// release, and finally passes the event to Container if one is set.
        /// </summary>
        public virtual void OnInput(POINTER_INFO ptr)
        {
            if (!m_controlIsEnabled)
            {
                if (Container != null)
                {
                    ptr.callerIsControl = true;
                    Container.OnInput(ref ptr);
                }
                return;
            }
            // With fewer than three cards, input is ignored entirely and nothing is passed on to
            // Container.
            if (_wuJiangList.Count < 3)
            {
                return;
            }

            // A pointer that ends more than 8 units from where it started (64 when compared
            // squared) is not a tap. A TAP event in that case is handled as a RELEASE.
            const float maxSloppiness = 8f;
            float deltaMag = Vector3.SqrMagnitude(ptr.origPos - ptr.devicePos);

            if (deltaMag > maxSloppiness * maxSloppiness)
            {
                ptr.isTap = false;
                if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
                {
                    ptr.evt = POINTER_INFO.INPUT_EVENT.RELEASE;
                }
            }
            else
            {
                ptr.isTap = true;
            }

            //Make the delegate call
            if (inputDelegate != null)
            {
                inputDelegate(ref ptr);
            }

            //Update the state of the control
            switch (ptr.evt)
            {
                // NO_CHANGE while the pointer is held goes to ListDragged. With no movement, that
                // only clears the drag step.
                case POINTER_INFO.INPUT_EVENT.NO_CHANGE:
                    if (ptr.active)
                    {
                        ListDragged(ptr);
                    }
                    break;

                // DRAG scrolls only once the pointer has left the 8-unit tap radius, so small
                // jitters do not move the cards.
                case POINTER_INFO.INPUT_EVENT.DRAG:
                    if (!ptr.isTap)
                    {
                        ListDragged(ptr);
                    }
                    break;

                case POINTER_INFO.INPUT_EVENT.RELEASE:
                case POINTER_INFO.INPUT_EVENT.RELEASE_OFF:
                case POINTER_INFO.INPUT_EVENT.TAP:
                    PointerReleased();
                    break;
            }

            if (Container != null)
            {
                ptr.callerIsControl = true;
                Container.OnInput(ref ptr);
            }
        }

        public void LateUpdate()
        {
            // Uses realtimeSinceStartup, so this timing ignores Time.timeScale.
            _timeDelta = Time.realtimeSinceStartup - _lastTime;
            _lastTime = Time.realtimeSinceStartup;
            _inertiaLerpTime += _timeDelta;

            if (!_noTouch)
            {
                if (_inertiaLerpTime >= _inertiaLerpInterval)
                {
                    // Every 0.06 s the inertia takes the latest drag step and the step is cleared.
                    // The timer keeps its remainder rather than resetting to zero.
                    _scrollInertia = Mathf.Lerp(_scrollInertia, _scrollDelta, _lowPassFilterFactor);
                    _scrollDelta = 0f;
                    _inertiaLerpTime = _inertiaLerpTime%_inertiaLerpInterval;
                }
                _autoSnaping = false;
            }
            else
            {
                // Snapping starts only once the released delta has decayed below 0.15 slots.
                if (!_autoSnaping && Mathf.Abs(_scrollDelta) < 0.15f)
                {
                    // (int)(pos + 0.1) matches pos only when pos is already close to a whole
                    // number; for example, 2.0 gives 2. In that case the position is set exactly
                    // and motion stops.
                    float newPos = (int)(_scrollPos + 0.1f);
                    if (Mathf.Approximately(_scrollPos, newPos))
                    {
                        ScrollListTo_Internal(newPos);
                        _scrollDelta = 0;
                        _isScrolling = false;
                    }
                    else
                    {
                        if (_scrollPos > 0)
                        {
                            // The target rounds to the nearest slot, pushed forward by twice the
                            // remaining delta. For example, pos 1.6 with delta 0.1 gives (int)(1.6
                            // + 0.5 + 0.2) = 2.
                            _autoSnapDst = (int)(_scrollPos + 0.5f + _scrollDelta * 2f);
                        }
                        else
                        {
                            _autoSnapDst = (int)(_scrollPos - 0.5f + _scrollDelta * 2f);
                        }
                        _isScrolling = false;
                        _autoSnaping = true;
                    }
                }
            }

            if (_isScrolling && _noTouch)
            {
                // Each frame removes 20% of the delta, so a delta of 0.5 drops below the 0.15 snap
                // threshold after six frames (0.5 * 0.8^6 ≈ 0.13). This branch does not move the
                // cards itself.
                _scrollDelta -= _scrollDelta * _scrollDecelCoef;
            }
            else if (_autoSnaping)
            {
                // Each frame covers 20% of the remaining distance; for example, 1.6 toward 2 gives
                // 1.68 and then 1.744. Within 0.01 of the target it lands exactly and snapping
                // ends.
                float value = Mathf.Lerp(_scrollPos, _autoSnapDst, 0.2f);
                if (Mathf.Abs(value - _autoSnapDst) < 0.01f)
                {
                    value = _autoSnapDst;
                    _autoSnaping = false;
                }
                ScrollListTo_Internal(value);
            }
        }
        #endregion
    }
}
