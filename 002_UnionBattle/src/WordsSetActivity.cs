/*
 * Builds a word-collection activity page with two panels side by side under one root: a
 * four-column grid of cards the player can flip for a YuanBao cost, and a scroll list of exchange
 * items. Flipping asks for confirmation, sends a TurnCard web request with the card's position,
 * draws the returned word or reward on the card's back, then rotates the card 180 degrees. When
 * that rotation ends, complete() rebuilds _result from the flipped word IDs and opens a reward
 * panel if the flip gave a reward. The exchange button slides the root between the panels, and
 * arriving at the list calls Match so each item can check _result. Update keeps a pulsing glow on
 * that button while WordsNum is nonzero and refreshes the countdown text.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

class WordsSetActivity : PageBase
{
    /// <summary>
    /// Hides PageBase.Path and prefixes the exchange button's texture names.
    /// </summary>
    public new const string Path = "JiangLi/jizihuodong/";

    //ScrollList
    UIScrollList _list;
    GameObject _rewardObj;
    public SpriteText Timer;
    private Activity.NoticeInfo _noticeInfo;
    private SpriteText _curYuanBao;
    /// <summary>
    /// IDs of words on flipped cards whose word state is nonzero; complete() rebuilds it and Match
    /// passes it to every exchange item.
    /// </summary>
    List<int> _result = new List<int>();
    /// <summary>
    /// Set true by createResultAct each time a card back is built; this class never sets it back to
    /// false.
    /// </summary>
    public static bool FanPai_GenXin = false;
    GameObject _root;
    ImageButton _duiHuanBtn;
    Goblin guang;
    int _panelState = 0;//0:setpanel 1:rewardpanel
    /// <summary>
    /// Records that the glow exists, so Update creates only one and destroys it once WordsNum drops
    /// to zero.
    /// </summary>
    private bool _exit = false;
    /// <summary>
    /// Card returned by the latest successful flip; complete() opens a BaoXiang panel for its
    /// reward and ark clears it.
    /// </summary>
    WordsSet_Card _selectedCard;
    /// <summary>
    /// Object drawn on the most recently built card back; complete() pushes it to z = 10 and then
    /// clears it.
    /// </summary>
    GameObject _ballObj;
    private void CreateRewardUI(GameObject parent)
    {
        // The list panel sits 133.7847 to the right of the card grid; sliding the root to
        // -133.7847 brings it to the centre.
        _rewardObj = ComUICtrl.CreateObj(parent, new Vector3(133.7847f, 0f), "RewardObj", false);
        //提示信息
        Goblin tipBgGob = Goblin.CreateSimple(_rewardObj.transform, gbd_ZhuangBei.bg_Node, new Rect(-320, -96, 640, 100), "TipBg", GBE_Anchor.MiddleCenter);
        tipBgGob.transform.localPosition = new Vector3(0, 55.2133f, -200);
        ComUICtrl.CreatText(tipBgGob.gameObject, Vector3.zero, "Tips", MLString.JiangLi_WZSJ_Tip, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100.0f, 0.0f, true);

        float left = 44.83917f;
        // Converts BG_Botton_Y from screen units to local units.
        float bottom = (BG_Botton_Y) / UIManager.ScreenPos2LocalPos;
        _list = CreateScrollList(_rewardObj, left, bottom, "List", 135f, true, 2f);
        _list.snap = true;//强制列表停留在正确位置
        _list.spacingAtEnds = false;
        //挖洞
        Rect holeRect = new Rect(0, 0, 640, 960);
        Vector2 borderBottom = new Vector2(-100f, left);
        Vector2 borderTop = new Vector3(100f, bottom);
        ComUICtrl.DigSizeHole(_rewardObj, BG_Name, new Vector3(0, 0, -190), holeRect, borderBottom, borderTop, true);
        CreateItems();
    }
    /// <summary>
    /// Invoked by name as the oncomplete of the slide to the list panel, so the items re-check the
    /// current results on arrival.
    /// </summary>
    void RewardPartEnabled()
    {
        Match(_result);
    }
    /// <summary>
    /// Named as the oncomplete of the slide back to the cards; it does nothing.
    /// </summary>
    void RewardPartDisabled()
    {
    }

    void CreateItems()
    {
        // One exchange item per WordsConfig entry, created in enumeration order, each holding its
        // key and match data and a link back to this page.
        foreach (var match in GameDataMng.UserInfo.Activity.Config.WordsConfig)
        {
            WordsExchangeItem item = ComUICtrl.CreateComponent<WordsExchangeItem>(null, Vector3.zero);
            item.Key = match.Key;
            item.WordsMatch = match.Value;
            item.Parent = this;
            _list.AddItem(item);
        }
    }
    void Match(List<int> result)
    {
        // Items that are not WordsExchangeItem are skipped.
        for (int i = 0; i < _list.Count; i++)
        {
            WordsExchangeItem _item = _list.GetItem(i) as WordsExchangeItem;
            if (_item != null)
                _item.MatchItem(result);
        }
    }
    /// <summary>
    /// Returns -1 when the config is missing or the activity is closed, otherwise the player's
    /// WordsNum; it is static, so it needs no page instance.
    /// </summary>
    public static int CheckClickNum()
    {
        if (GameDataMng.UserInfo.Activity.Config.WordsConfig == null)
        {
            return -1;
        }
        if (!UserInfoUtils.IsActivityOpen(ActivityInfo.WordsSet))
        {
            return -1;
        }
        return GameDataMng.UserInfo.WordsNum;
    }
    public override void Start()
    {
        base.Start();
        // Both panels hang under _root, so a single MoveTo on _root slides them together.
        _root = ComUICtrl.CreateObj(gameObject, Vector3.zero, "Root", false);
        CreateSetUIs(_root.gameObject);
        CreateRewardUI(_root.gameObject);

        _noticeInfo = UserInfoUtils.GetNoticeInfo(ActivityInfo.WordsSet);
        float _depth = -201f;

        //玉
        Goblin.CreateSimple(transform, new Vector3(-53.56156f, 72.07791f, _depth), "DaoJu/YuanBao", null, GBE_Anchor.MiddleRight).transform.localScale = new Vector3(0.3789063f, 0.3789063f, 1);
        //玉数量
        _curYuanBao = ComUICtrl.CreatText(gameObject, new Vector3(-52.92849f, 71.47375f, _depth), "CurYuanBao", GameDataMng.UserInfo.YuanBao.ToString(), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100.0f, 0.0f, true);
        //兑换按钮
        _duiHuanBtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(53.0799f, 71.60995f, _depth), Path + "jiangptuidhuan", DuiHuanBtnCallback, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

    }
    private void DuiHuanBtnCallback()
    {
        MainMenuMeths.Inst.CreateTempDisableInputBtn(0.1f);
        // Removes a slide that is still running, so the new MoveTo starts from the current
        // position without a second tween on the same object.
        UnityEngine.Object.Destroy(_root.GetComponent<iTween>());
        if (_panelState == 0)
        {
            _duiHuanBtn.SetTextureDynamic(Path + "jixufanpai");
            iTween.MoveTo(_root, iTween.Hash(
            "position", new Vector3(-133.7847f, 0f),
            "time", 0.5f,
            "oncomplete", "RewardPartEnabled",
            "oncompletetarget", gameObject));
            
        }
        else
        {
            _duiHuanBtn.SetTextureDynamic(Path + "jiangptuidhuan");
            iTween.MoveTo(_root, iTween.Hash(
            "position", Vector3.zero,
            "time", 0.5f,
            "oncomplete", "RewardPartDisabled",
            "oncompletetarget", gameObject));
        }

        // The state flips after the tween starts, so the branch above reads the state being left:
        // 0 slides to the list, 1 slides back.
        _panelState = _panelState == 0 ? 1 : 0;
    }
    protected override void Update()
    {
        base.Update();

        // Creates the glow only on the first frame WordsNum is nonzero; _exit blocks duplicates.
        if (GameDataMng.UserInfo.WordsNum != 0 && !_exit)
        {
            guang = Goblin.CreateSimple(_duiHuanBtn.transform, new Vector3(0, 0, 0), "GainCardInfo/guang", null, GBE_Anchor.MiddleCenter);
            guang.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
            _exit = true;
        }
        // Restarts PunchScale whenever the glow has no iTween, so the punch repeats for as long as
        // WordsNum stays nonzero; each run ends by calling DestroyObj on this page with the glow
        // as parameter.
        if (GameDataMng.UserInfo.WordsNum != 0 && guang != null && guang.GetComponent<iTween>() == null) iTween.PunchScale(guang.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1, "onComplete", "DestroyObj", "onCompleteTarget", gameObject, "onCompleteParams", guang.gameObject));
        // Removes the glow once WordsNum is zero and re-arms creation.
        if (GameDataMng.UserInfo.WordsNum == 0 && _exit)
        {
            if (guang != null) GameObject.Destroy(guang.gameObject);
            _exit = false;
        }

        if (Timer != null && _noticeInfo != null)
        {
            var curTime = GameDataMng.UserInfo.CurrentTime;
            // Remaining time is clamped at zero, e.g. ETime 100 and current time 130 display 0
            // rather than -30.
            Timer.Text = MLString.COMMON_RED + string.Format(MLString.JiangLi_MiZhao_CountDown, ChangeTimeForm.SetTimeInfo_C_NoDay(Mathf.Max(_noticeInfo.ETime - curTime, 0)));
        }
    }

    /// <summary>
    /// 创建“积字”面板
    /// </summary>
    /// <param name="parent">Gameobject.</param>
    void CreateSetUIs(GameObject parent)
    {
        // Cards sit in a four-column grid keyed by WordsSet key: key 5 is column 5 % 4 = 1 and row
        // 5 / 4 = 1, so x = -45 + 30 = -15 and y = 20.6 - 30.2 = -9.6.
        const float _firstCardY = 20.6f;  //第一行卡牌y轴
        const float _cardDistanceY = 30.2f; //相邻卡牌的y轴距离
        const float _cardDistanceX = 30.0f;  //相邻卡牌的x轴距离
        const float _firstCardX = -45.0f;  //第一行卡牌x轴
        Goblin go = Goblin.Create(parent.transform, "bg", new Vector3(0, -1.368011f, -1f), gbd_JiangLi.jizi);

        GameObject cardPartObj = ComUICtrl.CreateObj(go.gameObject, new Vector3(0, 24.39744f, 0f - 20f), "CardPartObj", false);  //整个卡牌面板的根节点
        foreach (KeyValuePair<int, WordsSet_Card> item1 in GameDataMng.UserInfo.WordsSet)
        {
            var cardObj = ComUICtrl.CreateObj(cardPartObj, new Vector3(_firstCardX + (item1.Key) % 4 * _cardDistanceX, _firstCardY - (item1.Key) / 4 * _cardDistanceY), "Card", false); //卡牌根节点
            var wordSetCard = item1.Value;
            //创建卡牌正面
            Goblin.CreateSimple(cardObj.transform, new Vector3(0f, 0f, 0f), "JiangLi/jizihuodong/frame_face", null, GBE_Anchor.MiddleCenter);
            // This card's key, sent as the request's Position parameter.
            int temp = item1.Key;
            // Builds the card's back content: a word image when the card has a word with a
            // positive ID, otherwise the reward icon with its count, otherwise it logs an error.
            // Only the word branch returns an object; the reward branch returns null.
            Func<WordsSet_Card, GameObject> createResultAct = (card) =>
            {
                FanPai_GenXin = true;
                if (card.Word != null && card.Word.ID > 0)
                {
                    //创建卡牌字结果
                    Goblin gob = Goblin.CreateSimple(cardObj.transform, new Vector3(0, 0, 0.1f), "JiangLi/jizihuodong/front_" + card.Word.ID, null, GBE_Anchor.MiddleCenter);
                    // The content is turned 180 degrees and placed at z = 0.1 so that after the
                    // card object itself rotates 180 degrees it faces the viewer in front of the
                    // face sprite.
                    gob.transform.Rotate(0, 180, 0);
                    gob.transform.localScale = new Vector3(0.8810549f, 0.8810549f, 1f);

                    // The effect is added only if the prefab loads and instantiates.
                    GameObject pe = Instantiate(Resources.Load("Particles/Electricity")) as GameObject;//特效
                    if (pe != null)
                    {
                        pe.transform.parent = cardObj.transform;
                        pe.transform.localPosition = new Vector3(0, 0, 5);
                        ParticleEmitter _particle = pe.GetComponent<ParticleEmitter>();
                        _particle.rndVelocity = new Vector3(10.0f, 10.0f, 10.0f);
                        _particle.minSize = 1;
                        _particle.maxSize = 5;
                        _particle.useWorldSpace = false;
                    }
                    return gob.gameObject;
                }
                else if (card.Reward != null)
                {
                    int num1 = 0;
                    GameObject h = showReward(cardObj, card.Reward, new Vector3(0f, 0.5335255f, 0.1f), out num1);
                    h.transform.Rotate(0, 180, 0);
                    h.transform.localScale = new Vector3(1.29108f, 1.29108f, 1f);
                    // Shows the count as text, e.g. a count of 3 displays "x3".
                    ComUICtrl.CreateNumSprite(h, new Vector3(9.710551f, -8.323333f, -0.2f), "ImageNum/SignInNum", 14, NumberSprite.Align.Right).SetNumber("x" + num1);
                }
                else
                {
                    MyDebug.LogError("Will not build a validate card, the index is " + item1.Key);
                    return null;
                }
                return null;
            };

            //隐藏卡牌背面
            ComUICtrl.CreateImageButton(cardObj, new Vector3(0, 0, -0.1f), "JiangLi/jizihuodong/frame_back", () =>
            {
                // Turn 0 means the card is still face down; only such cards can be flipped, and
                // others only show a pop tip.
                if (wordSetCard.Turn == 0)
                {
                    MainMenuMeths.Inst.CreateTempDisableInputBtn(0.3f);
                    string confirmInfo = "";
                    int costYuanBao = GameDataMng.UserInfo.Activity.Config.WordsCost;
                    // A cost of zero or less shows the free-flip message instead of the priced
                    // one.
                    if (costYuanBao <= 0)
                    {
                        confirmInfo = MLString.JiangLi_WZSJ_Free;
                    }
                    else
                    {
                        confirmInfo = string.Format(MLString.JiangLi_WZSJ_Confirm, costYuanBao);
                    }
                    // With too little YuanBao no request is sent; the dialog's confirm leads to
                    // SetChongZhi instead.
                    if (GameDataMng.UserInfo.YuanBao < GameDataMng.UserInfo.Activity.Config.WordsCost)
                    {
                        ComUICtrl.CreateDialog(gameObject, string.Format(MLString.JiangLi_WZSJ_Lack, costYuanBao), MLString.QUE_DING, MainMenuMeths.Inst.SetChongZhi, MLString.QU_XIAO, null, -501f, false, string.Empty, false);
                    }
                    else
                    {
                        ComUICtrl.CreateDialog(gameObject, confirmInfo, MLString.QUE_DING,
                                        () =>
                                        {
                                            new WebRequest("WordCollect", "TurnCard", (msg) =>
                                            {
                                                string result = (string)msg["result"];
                                                if (result.Equals("Succeed"))
                                                {
                                                    // On success the card is built from the returned
                                                    // data, its content drawn, the card remembered for
                                                    // complete(), and the YuanBao label refreshed before
                                                    // the 0.5 s rotation.
                                                    WordsSet_Card card = GameDataMng.JsonToObject<WordsSet_Card>(msg["data"]);
                                                    _ballObj = createResultAct(card);
                                                    _selectedCard = card;
                                                    _curYuanBao.Text = GameDataMng.UserInfo.YuanBao.ToString();
                                                    // The oncomplete name "complete" targets the private
                                                    // lower-case method below, not the public Complete.
                                                    iTween.RotateAdd(cardObj, iTween.Hash(
                                                                             "y", 180,
                                                                             "time", 0.5f, "easetype", iTween.EaseType.linear,
                                                                             "oncomplete", "complete",
                                                                             "oncompletetarget", gameObject));
                                                }
                                                else
                                                {
                                                    MyDebug.LogError("Operate failed!");
                                                }
                                            }, "Position", temp.ToString());
                                        }, MLString.QU_XIAO, null, -501f, false, string.Empty, false);
                    }
                }
                else
                {
                    ComUICtrl.CreatePopTip(MLString.JiangLi_WZSJ_Opened);
                }
            }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
            // Cards already flipped when the page opens get their content at once, pushed to z =
            // 10, and the card is pre-rotated so the back shows without animation.
            if (wordSetCard.Turn != 0)
            {
                _ballObj = createResultAct(wordSetCard);
                if (_ballObj != null)
                {
                    _ballObj.transform.localPosition = new Vector3(0, 0, 10);
                }
                cardObj.transform.Rotate(0f, 180f, 0f);

            }
        }


        // Builds the initial _result; _selectedCard is still null here, so no reward panel opens.
        complete();
    }
    /// <summary>
    /// Tries cards, then equipment, then items, then YuanBao; the first entry whose key exists in
    /// the game data supplies the icon and count, and unknown keys are skipped via
    /// KeyNotFoundException. With nothing usable, count is 0 and an empty GameObject is returned,
    /// so the caller always gets an object.
    /// </summary>
    private GameObject showReward(GameObject parent, bagReward reward, Vector3 pos, out int count)
    {
        if (reward.Card != null && reward.Card.Count != 0)
        {
            foreach (var item in reward.Card)
            {
                try
                {
                    CardOrgAttr card = GameDataMng.GameInfo.CardAllInfo[item.Key];
                    count = item.Value;
                    return ComUICtrl.CreateWuJiang(parent, card, pos, 0, FontSize.None, false);
                }
                catch (KeyNotFoundException)
                {
                    continue;
                }
            }
        }
        if (reward.Equip != null && reward.Equip.Count != 0)
        {
            foreach (var item in reward.Equip)
            {
                try
                {
                    EquipOrgAttr equip = GameDataMng.GameInfo.Equip[item.Key];
                    count = item.Value;
                    return ComUICtrl.CreateEquip(parent, equip, pos, 0, FontSize.None, false);
                }
                catch (KeyNotFoundException)
                {
                    continue;
                }
            }
        }
        if (reward.Item != null && reward.Item.Count != 0)
        {
            foreach (var item in reward.Item)
            {
                try
                {
                    var oneItemInfo = GameDataMng.GameInfo.Item[item.Key];
                    count = item.Value;
                    return ComUICtrl.CreateItem(parent, oneItemInfo, pos, 0, FontSize.None);
                }
                catch (KeyNotFoundException)
                {
                    continue;
                }
            }
        }
        if (reward.YuanBao > 0)
        {
            count = reward.YuanBao;
            return ComUICtrl.CreateYuanBao(parent, pos, 0);
        }
        count = 0;
        return new GameObject();
    }
    void complete()
    {
        _result.Clear();
        foreach (var item in GameDataMng.UserInfo.WordsSet)
        {
            WordsSet_Card card = item.Value;
            // Counts only turned cards (Turn 1) holding a word with nonzero state and a positive
            // ID.
            if (card.Turn == 1 && card.Word != null && card.Word.State != 0 && card.Word.ID > 0)
            {
                _result.Add(card.Word.ID);
            }
        }
        if (_ballObj != null)
        {
            _ballObj.transform.localPosition = new Vector3(0, 0, 10);
            _ballObj = null;
        }
        // A flip that gave a reward opens BaoXiang with ark as its callback, which clears the card
        // so a later complete() does not open it again.
        if (_selectedCard != null && _selectedCard.Reward != null)
        {
            MyPanelBase.CreatePanel<BaoXiang>(transform, new Vector3(0, 0, -40f)).SetData(_selectedCard.Reward, ark);
        }
    }

    /// <summary>
    /// Refreshes the YuanBao label, rebuilds _result and re-matches every exchange item in one
    /// call.
    /// </summary>
    public void Complete()
    {
        _curYuanBao.Text = GameDataMng.UserInfo.YuanBao.ToString();
        complete();
        Match(_result);
    }

    void ark()
    {
        _selectedCard = null;
    }
}
