/*
 * Base for the social network helpers: it holds empty virtual hooks for subclasses and the shared
 * server replies for binding and posting. After a bind request, OnBindCallback reads the server
 * result. On success it shows a reward box, and closing that box sets Bonus and opens a share
 * dialog. When a post completes, OnPost reads the static Bonus to pick which reward request to
 * send, and each reply shows a tip. Bonus is the one piece of state shared across helpers and
 * dialogs.
 */
using System;
using LitJson;
using UnityEngine;

public class SocialNetworkHelper
{
    /// <summary>
    /// Static and shared by every helper and dialog. It starts as None, the enum's first value, so
    /// OnPost requests nothing until something sets it.
    /// </summary>
    public static SocialNetworkHelper.EBonus Bonus;

    public virtual void Init()
    {
    }

    public virtual void Bind()
    {
    }

    public virtual bool IsBind()
    {
        // Only the value 1 counts as bound; 0 or any other value gives false.
        return GameDataMng.UserInfo.IsBindSNS == 1;
    }

    public virtual void OnBind(string name)
    {
    }

    protected void refleshWeiboButton()
    {
        // The settings page is found by object name; if it is not open, nothing is sent.
        GameObject gameObject = GameObject.Find("SettingPage");
        if (gameObject != null)
        {
            gameObject.SendMessage("RefleshWeiboButton");
        }
    }

    protected virtual void OnBindCallback(LitJson.JsonData data)
    {
        MyDebug.Log("OnBindCallback");
        int num = 2;
        try
        {
            // num starts at 2, which is treated as an error. If the cast throws, num stays 2. A
            // failed TryParse writes 0 to num, so it is reset to 2 here. Only text that parses to
            // 0, such as "0", counts as success; "abc" ends as 2.
            if (!int.TryParse((string)data["result"], out num)) num = 2;
        }
        catch (Exception e)
        {
            MyDebug.LogError(e.ToString() + data.ToJson());
        }
        if (num == 0)
        {
            this.refleshWeiboButton();
            try
            {
                // Any failure reading UpdateMsg or building the box is swallowed. No reward box or
                // share dialog then appears, although the button has already been refreshed.
                bagReward bag = GameDataMng.JsonToObject<bagReward>(data["UpdateMsg"]);
                BaoXiang baoXiang = MyPanelBase.CreatePanel<BaoXiang>(PagesRoot.instance.transform, new Vector3(0f, 0f, -37f));
                baoXiang.SetData(bag, delegate()
                {
                    // Bonus is set only when the reward box is closed. OnPost then requests the
                    // bangdingweibo reward once the share dialog's post completes.
                    SocialNetworkHelper.Bonus = SocialNetworkHelper.EBonus.ChuCiBangDingWeiBoJiangLi;
                    SocialNetworkDialog socialNetworkDialog = MyPanelBase.CreatePanel<SocialNetworkDialog>(PagesRoot.instance.transform, default(Vector3));
                    socialNetworkDialog.Content = string.Format(MLString.WEI_BO_CONTENT_BAND_DING, MLString.GetAppName());
                });
            }
            catch
            {
            }
        }
        else
        {
            // Every non-zero result calls Clear first. A result of 1 then shows
            // WEI_BO_YI_BANG_DING. Any other value, including a reply with no usable result, shows
            // WEI_BO_BANG_DING_CHU_CUO.
            this.Clear();
            if (num == 1)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.WEI_BO_YI_BANG_DING, 2.5f);
            }
            else
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.WEI_BO_BANG_DING_CHU_CUO, 2.5f);
            }
        }
    }

    public virtual void OnBindDidCancel()
    {
        this.Clear();
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.WEI_BO_QU_XIAO_DENG_LU, 2.5f);
    }

    public virtual void OnBindError()
    {
        this.Clear();
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.WEI_BO_BANG_DING_CHU_CUO, 2.5f);
    }

    public virtual void Follow()
    {
    }

    public virtual void Unbind()
    {
    }

    public virtual void Clear()
    {
    }

    public virtual void Post(string text)
    {
    }

    public virtual void OnPost()
    {
        // Each Bonus value maps to one WeiBoRewardType request with its own reply handler.
        // FacebookShare uses FaceBookShare instead, and None falls through to default and sends
        // nothing. Bonus is not changed here, so it keeps its value until it is set again.
        switch (SocialNetworkHelper.Bonus)
        {
            case SocialNetworkHelper.EBonus.ChouKaJiangLi:
            {
                WebRequestHelper.WeiBoReward(WebRequestHelper.WeiBoRewardType.chouka, new Action<LitJson.JsonData>(this.OnChouKa));
                break;
            }
            case SocialNetworkHelper.EBonus.ChuCiBangDingWeiBoJiangLi:
            {
                WebRequestHelper.WeiBoReward(WebRequestHelper.WeiBoRewardType.bangdingweibo, new Action<LitJson.JsonData>(this.OnBangDingWeibo));
                break;
            }
            case SocialNetworkHelper.EBonus.JinShengJiangLi:
            {
                WebRequestHelper.WeiBoReward(WebRequestHelper.WeiBoRewardType.jinsheng, new Action<LitJson.JsonData>(this.OnJinSheng));
                break;
            }
            case SocialNetworkHelper.EBonus.JueXingJiangLi:
            {
                WebRequestHelper.WeiBoReward(WebRequestHelper.WeiBoRewardType.juexing, new Action<LitJson.JsonData>(this.OnJueXing));
                break;
            }
            case SocialNetworkHelper.EBonus.JunLingBuMan:
            {
                WebRequestHelper.WeiBoReward(WebRequestHelper.WeiBoRewardType.junling, new Action<LitJson.JsonData>(this.OnJunLingBuMan));
                break;
            }
            case SocialNetworkHelper.EBonus.ShengJiJiangLi:
            {
                WebRequestHelper.WeiBoReward(WebRequestHelper.WeiBoRewardType.shengji, new Action<LitJson.JsonData>(this.OnShengJi));
                break;
            }
            case SocialNetworkHelper.EBonus.TiLiBuMan:
            {
                WebRequestHelper.WeiBoReward(WebRequestHelper.WeiBoRewardType.tili, new Action<LitJson.JsonData>(this.OnTiLiBuMan));
                break;
            }
            case SocialNetworkHelper.EBonus.FacebookShare:
            {
                WebRequestHelper.FaceBookShare(new Action<LitJson.JsonData>(this.OnFacebookShare));
                break;
            }
            default:
            {
                break;
            }
        }
    }

    private void OnBangDingWeibo(LitJson.JsonData data)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.WEI_BO_JIANG_LI_FA_SONG, 2.5f);
    }

    private void OnChouKa(LitJson.JsonData data)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.WEI_BO_JIANG_LI_FA_SONG, 2.5f);
    }

    private void OnJinSheng(LitJson.JsonData data)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.WEI_BO_JIANG_LI_FA_SONG, 2.5f);
    }

    private void OnJueXing(LitJson.JsonData data)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.WEI_BO_JIANG_LI_FA_SONG, 2.5f);
    }

    private void OnJunLingBuMan(LitJson.JsonData data)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.WEI_BO_JIANG_LI_FA_SONG, 2.5f);
    }

    private void OnShengJi(LitJson.JsonData data)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.WEI_BO_JIANG_LI_FA_SONG, 2.5f);
    }

    private void OnTiLiBuMan(LitJson.JsonData data)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.WEI_BO_JIANG_LI_FA_SONG, 2.5f);
    }

    private void OnFacebookShare(LitJson.JsonData msg)
    {
        // An IsShare of 1 shows WEI_BO_MING_RI and opens no reward box. Any other value opens a
        // reward box with RewardMsg.YuanBao, which returns to cMainPageList when it closes.
        SocialNetworkHelper.FenXiangInfo fenXiangInfo = GameDataMng.JsonToObject<SocialNetworkHelper.FenXiangInfo>(msg);
        if (fenXiangInfo.IsShare.Equals(1))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.WEI_BO_MING_RI, 2.5f);
        }
        else
        {
            BaoXiang baoXiang = MyPanelBase.CreatePanel<BaoXiang>(PagesRoot.instance.transform, new Vector3(0f, 0f, -37f));
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.WEI_BO_SUCCESS, 2.5f);
            baoXiang.SetDataYuanBao(fenXiangInfo.RewardMsg.YuanBao, delegate()
            {
                PagesRoot.CreatePageAtRoot<cMainPageList>();
            });
        }
    }

    public virtual void OnPostError()
    {
    }

    public enum EBonus
    {
        None,
        ShengJiJiangLi,
        ChouKaJiangLi,
        JueXingJiangLi,
        JinShengJiangLi,
        ChuCiBangDingWeiBoJiangLi,
        TiLiBuMan,
        JunLingBuMan,
        FacebookShare
    }

    /// <summary>
    /// Filled from the FacebookShare reply by GameDataMng.JsonToObject. RewardMsg is read only when
    /// IsShare is not 1.
    /// </summary>
    public class FenXiangInfo
    {
        public class RewardInfo
        {
            public int YuanBao;
        }

        public int IsShare;

        public SocialNetworkHelper.FenXiangInfo.RewardInfo RewardMsg;
    }
}
