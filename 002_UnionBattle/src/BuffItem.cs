/*
 * Builds one list row that offers a buff. Init stores the row's image, texts, button label, click
 * callback and an optional yuanbao price. aAwake later turns those values into sprites, text and a
 * button. So Init has to run before aAwake, and values stored after aAwake are never drawn. When
 * the price is nonzero, the button label moves left and a yuanbao icon and the amount are added
 * inside the button.
 */
using System;
using UnityEngine;

public class BuffItem : UIListItemContainer
{
    private string imageName;
    private string title;
    private string desc;
    private string tip;
    private string buttonText;
    private System.Action buttonCallback;
    private int yuanbao;

    public BuffItem() { }

    /// <summary>
    /// Only copies the arguments into fields; nothing is drawn here. yuanbao defaults to 0, which
    /// aAwake treats as "no price shown".
    /// </summary>
    public void Init(string imageName, string title, string desc, string tip, string buttonText, System.Action buttonCallback, int yuanbao=0)
    {
        this.imageName = imageName;
        this.title = title;
        this.desc = desc;
        this.tip = tip;
        this.buttonText = buttonText;
        this.buttonCallback = buttonCallback;
        this.yuanbao = yuanbao;
    }

    public override void aAwake()
    {
        base.aAwake();

        // The background node sprite is created first, at the row's origin, so the later sprites
        // and texts sit over it.
        Goblin GB_Pic = Goblin.Create(this.transform, "NodeBG", Vector3.zero, gbd_ZhuangBei.bg_Node);

        Goblin.CreateSimple(this.transform, new Vector3(-47.79738f, 0, -1), imageName, null, GBE_Anchor.MiddleCenter);

        ComUICtrl.CreatText(this.gameObject, new Vector3(-24.7297f, 18.58801f, -1), "title", title);
        // A black sprite scaled to 52 by 10 and tinted white at half alpha forms the strip behind
        // the description text.
        Goblin GB_DescBg = Goblin.CreateSimple(this.transform, new Vector3(18.10505f, 4.103836f, 0), "blackwhite/black", null, GBE_Anchor.MiddleCenter);
        GB_DescBg.transform.localScale = new Vector3(52f, 10f, 1f);
        GB_DescBg.SetCellColor(new Color(1, 1, 1, 0.5f), 0, 0);
        SpriteText tempSt;
        // English text gets a wrap width of 85 instead of 90, -1.3 instead of 0 in the last
        // argument, a 0.9 scale and 1.2 line spacing; every other language keeps scale 1 and
        // spacing 1.0.
        if (GameConfig.Language == LanguageType.EN)
        {
            tempSt = ComUICtrl.CreatText(this.gameObject, new Vector3(-24.7297f, 12.6491f, -1), "desc", desc,
                            Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left,
                            SpriteText.Alignment_Type.Center, 85f, -1.3f);
            tempSt.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
            tempSt.SetLineSpacing(1.2f);
        }
        else
        {
            tempSt = ComUICtrl.CreatText(this.gameObject, new Vector3(-24.7297f, 12.6491f, -1), "desc", desc,
                            Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left,
                            SpriteText.Alignment_Type.Center, 90f, 0);
            tempSt.SetLineSpacing(1.0f);
        }
        ComUICtrl.CreatText(this.gameObject, new Vector3(-24.7297f, -7.000687f, -1), "tip", tip);

        TexButton btn = ComUICtrl.CreateTexButton(this.gameObject, new Vector3(44.65916f, -12.07011f, -1), buttonCallback, buttonText, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

        // A zero price leaves the button with just its centered label.
        if (yuanbao != 0)
        {
            // Moves the button label left so the icon and the amount fit to its right, all inside
            // the button.
            btn.spriteText.transform.localPosition = new Vector3(-9.656109f, 0.485199f, -1);
            Goblin yb = Goblin.CreateSimple(btn.transform, new Vector3(1.759228f, 0.7290001f, -1), "DaoJu/YuanBao", null, GBE_Anchor.MiddleCenter);
            // The icon is shrunk to 0.3 and rotated -10 degrees about z.
            yb.transform.localScale = new Vector3(0.3f, 0.3f, 1);
            yb.transform.Rotate(0, 0, -10f);
            ComUICtrl.CreateTextDJ(btn.gameObject, new Vector3(10.79358f, 0.485199f, -1), "yb", yuanbao.ToString());
        }

    }
}
