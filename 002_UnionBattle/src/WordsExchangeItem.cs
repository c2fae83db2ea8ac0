/*
 * Shows one word-exchange row: level-specific icons, a description, the reward and a claim button
 * that posts Key and the user's WordsNum to the server. The owner sets WordsMatch, which caches
 * its Condition, and Key before Start2 builds the row, and the button starts disabled. MatchItem
 * is then called with the collected word values; it enables the button when some condition group
 * is fully present and the entry's State is not 0, and recolors the word images registered in
 * _textDic. A successful claim opens a BaoXiang under Parent that calls Parent.Complete when it
 * finishes.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 记字兑换配置
/// </summary>
internal class WordsExchangeItem : UIListItemContainer
{
    public int Key;

    private WordsMatch _wordsMatch;

    /// <summary>
    /// Groups of required word values; the inner dictionary values are what matchItem looks for in
    /// the result list, the inner keys are not used there.
    /// </summary>
    private Dictionary<int, Dictionary<int, int>> _condition;

    private TexButton _lingJiangBtn;

    private Goblin _btnBg;
    private Goblin _alreadyGetFag; 

    /// <summary>
    /// Word images keyed by word value, filled by HandelText when add is true; a repeated value
    /// would make Add throw.
    /// </summary>
    private Dictionary<int, Goblin> _textDic = new Dictionary<int, Goblin>();

    public WordsSetActivity Parent;
    
    /// <summary>
    /// Static, so setting it from any row is visible to every row and to any other reader.
    /// </summary>
    public static bool GengXin; //用于在返回记字的时候刷新
    
    public WordsMatch WordsMatch
    {
        set
        {
            _wordsMatch = value;
            _condition = value.Condition;
        }
    }

    /// <summary>
    /// 界面初始化
    /// </summary>
    public override void Start2()
    {
        base.Start2();
        
        var mResPath = "JiangLi/jizihuodong/"; //资源路径

        //底图
        var mBackGround = Goblin.Create(transform, "BG", Vector3.zero, gbd_comm.JiangliKuang2);

        //左侧奖励图标
        var mRewardIco = Goblin.CreateSimple(mBackGround.transform, new Vector3(-51.5661f, 10.86724f, -1f), mResPath + "jiang_" + _wordsMatch.Level);
        var mWordsIco = Goblin.CreateSimple(mRewardIco.transform, new Vector3(-2.231712f, 0.3417482f, -1f),
                                             mResPath + "ico_" + _wordsMatch.Level);

        //描述
        var mDesc = ComUICtrl.CreatText(mBackGround.gameObject, new Vector3(-35.27616f, 11.2118f, -1f), "Descr",
                                        _wordsMatch.Descr, Color.white, FontSize.BETWEEN,
                                        SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        if (GameConfig.Language == LanguageType.EN)
            mDesc.transform.localScale = new Vector3(0.85f, 0.85f, 1f);

        //奖励
        showReward(mBackGround.gameObject, _wordsMatch.Reward);

        //领奖按钮
        _lingJiangBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(49.19496f, -3.59433f, -2f), () =>
        {
            new WebRequest("WordCollect", "WordsExChange", msg =>
            {
                // Any result other than Succeed leaves the row unchanged and shows nothing.
                if ((string)msg["result"] != "Succeed") return;
                //领取奖励
                var mBaoXiang = MyPanelBase.CreatePanel<BaoXiang>(Parent.transform, new Vector3(0, 0, -250));
                mBaoXiang.SetData(_wordsMatch.Reward, Parent.Complete);
            }, "Key", Key.ToString(),"WordsNum", GameDataMng.UserInfo.WordsNum.ToString());
        }, string.Empty, "JiangLi/ling", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        _lingJiangBtn.transform.localScale = new Vector3(0.6396947f, 0.6396947f, 1f);
        _btnBg = Goblin.CreateSimple(_lingJiangBtn.transform, new Vector3(0, 0, 1f), "JiangLi/ling_bg");

        // Starts disabled until MatchItem decides; this call also sets GengXin and, for State 0,
        // adds the already-claimed mark.
        BtnActive(false);
    }

    /// <summary>
    /// 处理文本
    /// </summary>
    private float HandelText(GameObject parent, Vector3 pos, Dictionary<int, int> config, float distance = 0,
                             bool add = true)
    {
        var tParent = ComUICtrl.CreateObj(parent, pos, "Root", false);
        //设置外部文本
        var tObject = ComUICtrl.CreatText(tParent, Vector3.zero, "part", " ", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center,
                               SpriteText.Alignment_Type.Left, 100, 0, true); //必须用SmallSize，如果用Between会出现尺寸相关错乱
        //获取物体大小
        var mDeWith = 0f;
        // The text was created as a single space, so boundary.x below is the width of one space
        // character.
        var tChildObj = ComUICtrl.CreateObj(tParent.gameObject, new Vector3(0, -0.3482475f, 0.1f), "ImgObj", false);

        foreach (var mConfig in config)
        {
            var mImg = Goblin.CreateSimple(tChildObj.transform, new Vector3(mDeWith, 0, 0),
                                                       "JiangLi/jizihuodong/small_" + mConfig.Value, null, GBE_Anchor.MiddleLeft);
            mImg.SetGray();
            if (add) _textDic.Add(mConfig.Value, mImg);
            // Each image starts where the previous one ended, its source width converted to local
            // units, and distance lets consecutive images overlap by that amount.
            mDeWith += mImg.GetCellSrcRect(0).width / UIManager.ScreenPos2LocalPos - distance;
        }
        // Counts spaces to cover the image row, for example 25 units of images with a 4-unit space
        // gives 6 + 1 = 7 spaces.
        var mNum = (int)(mDeWith / tObject.boundary.x) + 1;
        // Moves the image row left by half the padded width so it sits over the spaces inside the
        // brackets.
        tChildObj.transform.localPosition -= new Vector3(mNum * tObject.boundary.x / 2, 0);
        var mStr = string.Empty;
        for (var i = 0; i < mNum; i++)
            mStr += " ";
        tObject.Text = string.Format(MLString.JiangLi_WZSJ_Bracket, mStr);
        // The root is shifted right by half of the width returned below.
        tParent.transform.localPosition += new Vector3(tObject.boundary.x / 2 / 1.2f, 0);
        return tObject.boundary.x / 1.2f;
    }

    /// <summary>
    /// 判断是否可以领奖
    /// </summary>
    /// <param name="active"></param>
    private void BtnActive(bool active)
    {
        if (active)
        {
            _btnBg.SetCommon();
        }
        else
        {
            GengXin = true;
            _btnBg.SetGray();
        }
        _lingJiangBtn.controlIsEnabled = active;

        // The already-claimed mark is created at most once, for entries whose State is 0, whatever
        // the value of active.
        if (_wordsMatch.State == 0 && _alreadyGetFag == null)
        {
            _alreadyGetFag = Goblin.CreateSimple(_lingJiangBtn.transform, new Vector3(0, 0, -2f), "JiangLi/over_txt");
            _alreadyGetFag.transform.localScale = new Vector3(1.5f, 1.5f, 1f);
        }
    }

    /// <summary>
    /// 兑换奖励
    /// </summary>
    private void showReward(GameObject parent, bagReward reward)
    {
        // The English layout places the reward about 1.9 units higher; the scale is the same in
        // both branches.
        if (GameConfig.Language == LanguageType.EN)
        {
            var tReward = reward.GetFullImg(parent, new Vector3(-50.80224f, -2.55f), 30);
            tReward.transform.localScale = new Vector3(0.8375736f, 0.8375736f, 1f); 
        }
        else 
        {
            var tReward = reward.GetFullImg(parent, new Vector3(-50.80224f, -4.42112f), 30);
            tReward.transform.localScale = new Vector3(0.8375736f, 0.8375736f, 1f);
        }
    }

    /// <summary>
    /// 是否符合兑换条件
    /// 如果符合则将对应的项目进行恢复颜色
    /// </summary>
    public bool MatchItem(List<int> result)
    {

        var tState = matchItem(result);

        BtnActive(tState);

        //恢复所有灰色
        foreach (var item in _textDic)
        {
            item.Value.SetGray();
        }

        //判断是否已经兑换过了
        foreach (var item in GameDataMng.UserInfo.WordsSet)
        {
            var tWord = item.Value.Word;
            if (tWord != null && tWord.State != 0 && _textDic.ContainsKey(tWord.ID))
            {
                _textDic[tWord.ID].SetCommon();
            }

        }

        return tState;
    }

    /// <summary>
    /// 是否符合兑换条件
    /// </summary>
    private bool matchItem(List<int> result)
    {
        var mFlag = false;
        // Groups are combined with OR and values inside a group with AND: with groups {3,5} and
        // {7} and result [3,7], the first fails on 5 and the second passes, so mFlag is true. No
        // groups gives false; an empty group gives true.
        foreach (var item in _condition)//循环条件
        {
            var mState = true;
            foreach (var cons in item.Value)//循环区域
            {
                if (result.Contains(cons.Value))
                    continue;
                mState = false;
                break;
            }

            mFlag |= mState;
        }
        // State 0 blocks the claim even when a group matches.
        return mFlag && _wordsMatch.State != 0;
    }
}
