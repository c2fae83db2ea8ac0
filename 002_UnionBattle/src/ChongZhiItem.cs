/*
 * Draws one recharge row: a background, an ingot picture, a title with the price, a "price =
 * ingots" line, an optional bonus and a buy button. SetData stores the values and Start2 later
 * builds the row from them, so SetData has to come first. The row asks its RechargePanel ancestor
 * whether to add the double first-recharge note.
 */
using UnityEngine;

public class ChongZhiItem : UIEffectListItem
{
    //充值名称
    string itemText;
    System.Action actionPay1;
    int cardIndex = 1;
    string btnText;
    //购买元宝描述
    string name;
    string price;
    //是否是Iphone平台，支持不同支付方式
    bool isIphonePlatform;
    int totalYuanbao;
    int yuanbao;

    RechargePanel _parent;
    private RechargePanel Parent
    {
        get
        {
            // Looks the ancestor up once and caches it.
            return _parent ?? (_parent = PageBase.GetParent<RechargePanel>(gameObject));
        }
    }

    public override void Start2()
    {
        base.Start2();
        //创建背景
        GB_Bg = CreatBg();
        Goblin Cardtu = Goblin.Create(GB_Bg.transform, "YuanBao", new Vector3(-50.29294f, 0.0f, -1), gbd_comm.DaoJu);
        Cardtu.transform.localScale = new Vector3(0.8f, 0.8f, 1);
        Cardtu.SetCellUVRect(new Rect(0, 0, 135, 135));
        // The picture path is built from cardIndex; for example, 1 gives
        // "CommonBg/YuanBaoChongZhi_1".
        Cardtu.SetCellTexture("CommonBg/YuanBaoChongZhi_" + cardIndex);
        float itemTextX = -25.41469f;
        if(GameConfig.Language == LanguageType.VN) {
            itemTextX = -31.0853f;
        }
        SpriteText itemGB = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(itemTextX, 14.45087f, -1), "itemText", string.Format(MLString.ChongZhi_Format, price), Color.white, anchor: SpriteText.Anchor_Pos.Middle_Left);//文章名称
        if (Parent.IsNotFirstRecharged)
        {
            itemGB.Text += MLString.ShouChongShuangBei;
        }
        // The currency icon is left out for the listed platforms and third parties.
        if (GameConfig.PlatformType != PlatformType.NetDragon && GameConfig.ThirdParty != ThirdPartyType.Fenvevia && GameConfig.ThirdParty != ThirdPartyType.TheAppsGames
            && GameConfig.PlatformType != PlatformType.PP && GameConfig.PlatformType != PlatformType.FHXM && GameConfig.PlatformType != PlatformType.FHOppo && GameConfig.PlatformType != PlatformType.FHAs)
        { 
	        //网龙渠道没有人民币，UCube平台没有人民币 //泰国三方平台没有人民币
	        Goblin rmbIcon=  Goblin.CreateSimple(GB_Bg.transform, new Vector3(-32.5f, 2.6f, -1), "CommonBg/rmb", anchor: GBE_Anchor.MiddleLeft);//游戏币图标
		}
        // Running x offset: the pieces after the price are children of renMinBiText, and each is
        // placed at the summed width of the pieces before it.
        float boundary = 0;
        SpriteText renMinBiText = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(-29f, 3.2f, 0), "renMinBi", price, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left);//人民币
        boundary += renMinBiText.boundary.x;

        SpriteText dengHao = ComUICtrl.CreatText(renMinBiText.gameObject, new Vector3(boundary, 0), "dengHao", " = ", Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left);
        boundary += dengHao.boundary.x;//等于号

        Goblin yuanBaoIcon = Goblin.CreateSimple(renMinBiText.transform, new Vector3(boundary, -0.35f, -1), "CommonBg/yuanbao", anchor: GBE_Anchor.MiddleLeft);//元宝图标
        // The icon width is in screen pixels, so dividing by ScreenPos2LocalPos converts it to
        // local units like the text boundaries.
        boundary += yuanBaoIcon.GetCellSrcRect().width / UIManager.ScreenPos2LocalPos;

        SpriteText yuanBaoText = ComUICtrl.CreatText(renMinBiText.gameObject, new Vector3(boundary, 0, -1), "yuanBao", name, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left);//多少元宝
        // The extra 1 leaves a gap before the bonus piece.
        boundary += yuanBaoText.boundary.x + 1;

        //增加
        if (yuanbao != totalYuanbao)
        {
            Goblin song = Goblin.CreateSimple(renMinBiText.transform, new Vector3(boundary, -0.35f, -1), "CommonBg/song", anchor: GBE_Anchor.MiddleLeft);
            boundary += song.GetCellSrcRect().width / UIManager.ScreenPos2LocalPos;
            SpriteText songText = ComUICtrl.CreatText(renMinBiText.gameObject, new Vector3(boundary, 0, -1), "SongText", string.Format(MLString.ChongZhiName1, totalYuanbao - yuanbao), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left);
        }

        // The buy button runs the pay1 callback given to SetData.
        ComUICtrl.CreateTexButton(GB_Bg.gameObject, new Vector3(40.50546f, -11.71451f, -2), actionPay1, MLString.GOU_MAI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,maxwidth:30 , closing: -1.5f);
    }

    Goblin CreatBg()
    {
        return Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_item");
    }

    
    /// <summary>
    /// Only stores values; nothing is drawn until Start2.
    /// </summary>
    public void SetData(string itemText, int cardIndex, string name, string price, int totalYuanBao, int yuanbao, System.Action pay1, System.Action pay2 = null)
    {
        this.itemText = itemText;
        this.cardIndex = cardIndex;
        this.name = name;
        this.price = price;
        this.totalYuanbao = totalYuanBao;
        this.yuanbao = yuanbao;
        this.actionPay1 = pay1;
    }
}
