using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One recruit tier row of the recruit list: background, title art and description, the time left
/// to the next free draw, the item button on the left and the premium currency button on the right
/// with its price above it. SetData builds the row at once, so the buttons can be used right after.
/// </summary>
public class ZhaoMuItem : UIListItemContainer
{
    /// <summary>
    /// Reply of a recruit request: the drawn cards and the tallies, each keyed by its slot.
    /// </summary>
    public class RecuritRet
    {
        public Dictionary<int, int> Card;
        public Dictionary<int, int> HuFu;
    }

    /// <summary>
    /// The tier (1, 2 or 3) whose first-recruit badge the row shows while its first draw is unused.
    /// </summary>
    public int firstGet;

    public TexButton LeftBtn;
    public TexButton RightBtn;
    public SpriteText RightText;

    private string _bgName = "shili_bg";
    private SpriteText _freeTime;
    private Goblin _discount;
    private SpriteText _discountText;
    private RecruitType _type;
    private bool _isFirst;

    public string FreeTime
    {
        set { _freeTime.Text = value; }
    }

    public void SetBGData(string bgName)
    {
        _bgName = bgName;
    }

    public void SetData(System.Action leftAct, System.Action rightAct, string titleSprite, string desc, bool isFirst, RecruitType type)
    {
        _type = type;
        _isFirst = isFirst;
        Goblin bg = Goblin.CreateSimple(transform, new Vector3(0, 0, -1), "ZhaoMuUI/" + _bgName);
        Goblin.CreateSimple(bg.transform, new Vector3(-38f, 12f, -1), "ZhaoMuUI/" + titleSprite);
        ComUICtrl.CreatText(bg.gameObject, new Vector3(-62f, 0f, -1), "Desc", desc, Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 70f);
        _freeTime = ComUICtrl.CreatText(bg.gameObject, new Vector3(-62f, -12f, -1), "FreeTime", string.Empty, Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 70f);

        LeftBtn = ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(22f, -10f, -2), leftAct, string.Empty);
        RightBtn = ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(50f, -10f, -2), rightAct, string.Empty);
        RightText = ComUICtrl.CreatText(RightBtn.gameObject, new Vector3(0f, 9f, -6), "Price", string.Empty, Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        _discount = Goblin.CreateSimple(RightBtn.transform, new Vector3(14f, 9f, -7), "ZhaoMuUI/dazhe");
        _discountText = ComUICtrl.CreatText(_discount.gameObject, new Vector3(0, 0, -1), "DiscountPrice",
            string.Empty, Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        _discount.gameObject.SetActive(false);
    }

    public override void Start2()
    {
        base.Start2();
        if (_isFirst)
        {
            Goblin.CreateSimple(transform, new Vector3(-58f, 18f, -5), "ZhaoMuUI/shouchou_" + firstGet);
        }
    }

    /// <summary>
    /// Shows the discounted price badge while a recruit discount runs and the row shows a price.
    /// </summary>
    public void setDiscountActive(bool active)
    {
        bool show = active && UserInfoUtils.isRecruitDiscount();
        if (show)
        {
            _discountText.Text = "[#ceb771]" + getRecruitDiscount(_type) + MLString.YUAN_BAO;
        }
        _discount.gameObject.SetActive(show);
    }

    /// <summary>
    /// The discounted premium currency price of a tier during a recruit discount.
    /// </summary>
    public static int getRecruitDiscount(RecruitType type)
    {
        Activity.WanLiDiscount info = GameDataMng.UserInfo.Activity.Config.WanLiDiscount;
        switch (type)
        {
            case RecruitType.Base:
                return info.cost_1;
            case RecruitType.Middle:
                return info.cost_2;
            case RecruitType.Upper:
                return info.cost_3;
            default:
                return 0;
        }
    }
}
