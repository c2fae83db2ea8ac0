/*
 * Builds the daily sign-in wheel panel: a wheel sprite with a pointer, eight reward icons placed
 * around it from LoginAwardRand, rule texts and a claim button. Pressing the button sends
 * newAwardQiandao with turntable as the reply handler. A successful reply spawns a
 * MeiRiQianDaoTurnTable carrying the reward and runs the caller's action from SetData at once.
 * When the turntable's EndAct fires, the panel opens a BaoXiang panel for the reward and greys the
 * button. Awake must run before Start, since Start attaches its content to the wheel sprite.
 */
using UnityEngine;
using LitJson;

internal class MeiRiQianDaoTurnTablePanel : MyPanelBase
{
    /// <summary>
    /// Shape of the claim reply: result is compared with "Succeed" and Reward is handed to the
    /// turntable and the reward panel.
    /// </summary>
    public class MsgFormat
    {
        public string result;
        public bagReward Reward;

    }

    const string mainPath = "Union/Mission/";

    ImageButton _btn;
    bagReward _curRewardBag;
    Goblin _curRewardBG;
    System.Action _backAction;
    CardOrgAttr _cardInfo;
    Goblin pointer;
    Goblin table;
    EZAnimation.Interpolator interpolator;
    public EZAnimation.EASING_TYPE type = EZAnimation.EASING_TYPE.BounceEaseOut;
    Goblin _btnBg;
    Goblin rewardshow;

    /// <summary>
    /// Slot offsets for the eight reward icons, clockwise from the top; index i holds the icon for
    /// LoginAwardRand[i].
    /// </summary>
    Vector3[] pos = new Vector3[]{new Vector3(0, 26, -1),
                                  new Vector3(20, 20, -1),
                                  new Vector3(26, 0, -1),
                                  new Vector3(20, -20, -1),
                                  new Vector3(0, -26, -1),
                                  new Vector3(-20, -20, -1),
                                  new Vector3(-26, 0, -1),
                                  new Vector3(-20, 20, -1),
                                };

    Color[] _colors = new Color[]{new Color(131 / 255f, 131 / 255f, 131 / 255f),
                                  new Color(146 / 255f, 109 / 255f, 102 / 255f) };
    void Awake()
    {
        table = Goblin.CreateSimple(this.transform, Vector3.back, mainPath + "zhuanpan1");
        pointer = Goblin.CreateSimple(this.transform, new Vector3(0, -9.138324f, -3), mainPath + "zhizhen", null, GBE_Anchor.LowerCenter);
        interpolator = EZAnimation.GetInterpolator(type);
    }

    /// <summary>
    /// Returns -1 when no sign-in config or login data exists, 1 when LoginAward is Lingqu and 0
    /// for any other state, such as YiLingqu.
    /// </summary>
    public static int CheckClickNum()
    {
        if (GameDataMng.UserInfo.MeiRiQianDaoConfig == null ||
            GameDataMng.UserInfo.MeiRiQianDaoConfig.LoginData == null ||
            GameDataMng.UserInfo.MeiRiQianDaoConfig.LoginData.Count == 0)
        {
            return -1;
        }

        if (GameDataMng.UserInfo.LoginAward == LoginAwardType.Lingqu)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// The action runs as soon as a successful claim reply arrives, before the reward panel opens.
    /// </summary>
    public void SetData(System.Action action = null)
    {
        _backAction = action;
    }

    public override void Start()
    {
        base.Start();

        // Root is a child of the wheel sprite, so the 0.7 scale set at the end of Start also
        // shrinks every element built here.
        GameObject gameObjectroot = ComUICtrl.CreateObj(table.gameObject, Vector3.zero, "Root", false);

        //创建底框
        Goblin daKuang = Goblin.CreateSimple(gameObjectroot.transform, gbd_CommonBg.BlueBox, new Rect(0, 0, 920, 284), "CtrlBg");
        daKuang.transform.localPosition = new Vector3(0, -102.45f, 0f);

        //规则
        float with = 70f;
        // English rule lines get a wider text width, 100 instead of 70, and further down a smaller
        // 1.2 scale with shifted positions.
        if (GameConfig.Language == LanguageType.EN)
        {
            with = 100f;
        }
        SpriteText Rulef = ComUICtrl.CreatText(gameObjectroot.gameObject, new Vector3(-76.4174f, -80.706f, -10), "Rule", MLString.Rule_Content, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);
        Rulef.transform.localScale = new Vector3(1.5f, 1.5f, 1);
        SpriteText Rule1f = ComUICtrl.CreatText(gameObjectroot.gameObject, new Vector3(-34.653f, -96.028f, -10), "Rule1", MLString.Rule_Content1, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, with);
        SpriteText Rule2f = ComUICtrl.CreatText(gameObjectroot.gameObject, new Vector3(-34.653f, -116.7334f, -10), "Rule2", MLString.Rule_Content2, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, with);
        if (GameConfig.Language == LanguageType.EN)
        {
            Rule1f.transform.localPosition = new Vector3(-30.9916f, -95.1126f, -10);
            Rule2f.transform.localPosition = new Vector3(-28.7032f, -116.7330f, -10);
            Rule1f.transform.localScale = new Vector3(1.2f, 1.2f, 1);
            Rule2f.transform.localScale = new Vector3(1.2f, 1.2f, 1);
        }
        else
        {
            Rule1f.transform.localScale = new Vector3(1.5f, 1.5f, 1);
            Rule2f.transform.localScale = new Vector3(1.5f, 1.5f, 1);
        }
        //奖励领取按钮
        _btn = ComUICtrl.CreateImageButton(gameObjectroot.gameObject, new Vector3(61.467f, -104, -5), "JiangLi/ling", () =>
            {
                WebRequestHelper.newAwardQiandao(turntable);
            });
        _btnBg = Goblin.CreateSimple(_btn.transform, new Vector3(1.712166f, 0, 1), "JiangLi/ling_bg");

        _btn.transform.localScale = new Vector3(1, 1, 1);
        // An already claimed award (YiLingqu) shows the button grey with its callback removed, so
        // no request can be sent.
        if (GameDataMng.UserInfo.LoginAward == LoginAwardType.YiLingqu)
        {
            _btn.SetGray();
            _btnBg.SetGray();
            _btn.ButtonCallBack = null;
        }

        reward(gameObjectroot);

        this.table.transform.localScale = new Vector3(0.7f, 0.7f, 1);
        this.table.transform.localPosition = new Vector3(0, 24.6395f, -1);
        this.pointer.transform.localScale = new Vector3(0.7f, 0.7f, 1);
        this.pointer.transform.localPosition = new Vector3(0, 18.6896f, -3);
    }

    /// <summary>
    /// Server reply to the claim; the wheel spins only on "Succeed".
    /// </summary>
    private void turntable(JsonData msg)
    {
        MsgFormat msgFormat = GameDataMng.JsonToObject<MsgFormat>(msg);
        if (msgFormat.result != "Succeed")
        {
            return;
        }
        // A success without a reward only triggers the assert; the turntable is still created,
        // just without a reward assigned.
        MyDebug.Assert(msgFormat.Reward != null, "Assert error!");
        var table = ComUICtrl.CreateComponent<MeiRiQianDaoTurnTable>(transform, new Vector3(0, 0, -100));
        if (msgFormat.Reward != null)
        {
            table._reward = msgFormat.Reward;
        }
        if (msgFormat.result == "Succeed")
        {
            if (_backAction != null)
            {
                _backAction();
            }
            // When the turntable ends, the BaoXiang panel shows the reward and destroys the
            // turntable object through its callback; the button is then greyed and unhooked,
            // matching the YiLingqu state built in Start.
            table.EndAct = () =>
            {
                var baoxiang = CreatePanel<BaoXiang>(transform, new Vector3(0, 0, -300));

                baoxiang.SetData(msgFormat.Reward, () =>
                {
                    GameObject.Destroy(table.gameObject);
                });
                _btn.SetGray();
                _btnBg.SetGray();
                _btn.ButtonCallBack = null;
            };
        }

    }

    /// <summary>
    /// Needs at least eight LoginAwardRand entries, each a type and, for Item, an ID joined by a
    /// colon; replacing the colon with a space lets Split() break the entry on whitespace, so
    /// "Item:12" becomes ["Item","12"] and the Image of item 12 picks the icon.
    /// </summary>
    private void reward(GameObject parent)
    {
        var tmp = string.Empty;
        for (int i = 0; i < 8; i++)
        {
            GameObject tmpObj = null;

            string[] strGoodItemsList = GameDataMng.UserInfo.LoginAwardRand[i].Replace(":", " ").Split();

            // Gold and CShred map to fixed icons whatever follows the colon.
            if (strGoodItemsList[0] == "Gold")
            {
                tmp = "DaoJu/YinLiang";
            }
            if (strGoodItemsList[0] == "Item")
            {
                tmp = "DaoJu/" + GameDataMng.GameInfo.Item[int.Parse(strGoodItemsList[1])].Image;
            }
            if (strGoodItemsList[0] == "CShred")
            {
                tmp = "Card/Head/moren";
            }

            var f = Goblin.CreateSimple(parent.transform, pos[i], tmp);
            // Only English builds rescale icons: the yinxiongtie item to 0.4, every other icon to
            // 0.7; other languages keep the sprite's own scale.
            if (GameConfig.Language == LanguageType.EN)
            {
                if (tmp == "DaoJu/yinxiongtie")
                {
                    f.transform.localScale = new Vector3(0.4f, 0.4f, 1);
                }
                else
                {
                    f.transform.localScale = new Vector3(0.7f, 0.7f, 1);
                }
            }
            tmpObj = f.gameObject;
            // Turns icon i by -45*i degrees, the angle of its slot.
            tmpObj.transform.Rotate(0, 0, -45 * i);

        }
    }

}
