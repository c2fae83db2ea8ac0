/*
 * Shows a modal share box with a caption, the text in Content, and send and cancel buttons, and
 * posts that text through the factory's helper. Start builds the whole layout once and reads
 * Content while doing so. Callers therefore have to set Content right after creating the panel,
 * before Start runs. Send builds the message and closes the panel. Cancel closes it and resets
 * Bonus to None, so a later OnPost requests no reward.
 */
using System;
using UnityEngine;

public class SocialNetworkDialog : MyPanelBase
{
    public string Content = string.Empty;

    public override void Start()
    {
        base.Start();
        base.transform.Translate(0f, 0f, -501f);
        ComUICtrl.CreatBlackBgFullScreen(base.gameObject, new Vector3(0f, 0f, 4f), 0.5f);
        Goblin goblin = Goblin.CreateSimple(base.transform, new Vector3(0f, 0f, -1f), "CommonBg/MsgBoxBg", null, GBE_Anchor.MiddleCenter);
        Goblin goblin2 = Goblin.CreateSimple(base.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0f, 0f, 500f, 119f), "CommonBg/MsgBoxBgTextBg", new GBE_Anchor?(GBE_Anchor.MiddleCenter));
        goblin2.transform.localPosition = new Vector3(0f, 4.06f, -2f);
        ComUICtrl.CreatText(goblin.gameObject, new Vector3(0f, 25.19f, -1f), "Caption", MLString.WEI_BO_FEN_XIANG, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100f, 0f, true);
        float num = 0f;
        // Only English uses -1.5 for the content text's last numeric argument; every other
        // language uses 0.
        if (GameConfig.Language == LanguageType.EN)
        {
            num = -1.5f;
        }
        ComUICtrl.CreatText(goblin.gameObject, new Vector3(-49f, 14.7f, -1f), "Content", this.Content, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100f, num, true);
        float posY = -17.4f;
        ComUICtrl.CreateTexButton(goblin.gameObject, new Vector3(-25f, posY, -1f), new Action(this.Post), MLString.FA_SONG, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f);
        ComUICtrl.CreateTexButton(goblin.gameObject, new Vector3(25f, posY, -1f), new Action(this.Cancel), MLString.QU_XIAO, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f);
    }

    private void Post()
    {
        string littleTexture = string.Empty;
        // When the current config has no download URL, the link part stays empty. With app name
        // "A" and Content "hi", the message starts "#A#hi", followed by WEI_BO_XIAZAIDIZHI and the
        // URL.
        if (GameDataMng.GameInfo.DownloadUrls.ContainsKey(GameConfig.curConfig))
        {
            littleTexture = GameDataMng.GameInfo.DownloadUrls[GameConfig.curConfig];
        }
        SocialNetworkFactory.getSocialNetworkHelper().Post("#" + MLString.GetAppName() + "#" + this.Content + MLString.WEI_BO_XIAZAIDIZHI + littleTexture);
        base.DestroySelf();
    }

    private void Cancel()
    {
        base.DestroySelf();
        SocialNetworkHelper.Bonus = SocialNetworkHelper.EBonus.None;
    }
}
