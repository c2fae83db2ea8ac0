/*
 * Drives one prayer box on the union temple page. Its button checks the member's remaining prayers
 * and cost, sends the pray request, and on success plays a chained iTween animation that ends in
 * the result view. Settings for the box are looked up lazily from the prayer table by PrayLevel.
 * The text, icon and cost getters all read that entry and return empty or zero when it is missing.
 * The button is created disabled and gray, so CheckEnable must run before it can be used, and
 * CheckEnable also resets the plate and the click guard after each round. The animation runs
 * boxShake, plateAdvance, showOrcale and then getReward, with destoryPlate at the end, and each
 * step is started by the previous tween's oncomplete callback or by Invoke.
 */
using LitJson;
using System;
using UnityEngine;

internal class TempleBoxItem : UIListItemContainer
{
    private const string mainPath = "Union/Temple/";
    /// <summary>
    /// Holds the fields read from the pray reply. Only result and buffLevel are used here: result
    /// decides success, and buffLevel picks the sign image.
    /// </summary>
    class Orcale
    {
        public string result;
        public int BaseScore;
        public int AddScore;
        public int buffLevel;
        public int Medal;
    }

    public int PrayLevel;
    /// <summary>
    /// Shake amplitudes for boxShake: rotation on x and z, and position on x and y.
    /// </summary>
    public float s_r_x = 10f;
    public float s_r_z = 20f;
    public float s_p_x = 3f;
    public float s_p_y = 2f;
    public iTween.EaseType typeUp = iTween.EaseType.easeOutSine;
    public iTween.EaseType typeDown = iTween.EaseType.easeInSine;
    public iTween.EaseType typeRotate = iTween.EaseType.linear;
    /// <summary>
    /// Total flight time of the plate in seconds. The rise and the fall each take half of it, and
    /// the flip starts 0.1 s after it ends.
    /// </summary>
    public float allTime = 0.7f;
    private UnionPrayerInfo prayerInfo;
    private UnionTemplePage parent;
    private TexButton btnPray;
    /// <summary>
    /// Click guard. It is set on press so repeated taps are ignored until a failure path or
    /// CheckEnable clears it. After a successful pray it stays set.
    /// </summary>
    private bool m_click;
    private GameObject plate;
    private Orcale orcale;
    private Goblin orcaletype;

    public UnionPrayerInfo PrayerInfo
    {
        get
        {
            // TryGetValue leaves prayerInfo null when PrayLevel has no entry, so the lookup is
            // retried on every access until an entry exists.
            if (prayerInfo == null)
                GameDataMng.GameInfo.UnionConfig.TempleConfig.PrayerConfig.TryGetValue(PrayLevel, out prayerInfo);
            return prayerInfo;
        }
    }

    private UnionTemplePage Parent
    {
        get
        {
            if (parent == null)
                parent = PageBase.GetParent<UnionTemplePage>(gameObject);
            return parent;
        }
    }

    public override void Start2()
    {
        base.Start2();
        createUIs(Parent.gameObject);
        // Each branch that does not reach a successful reply clears m_click so the button can be
        // pressed again. The button sprite index is capped at 2, so boxes with index 3 or more
        // share chouqian_2.
        btnPray = ComUICtrl.CreateTexButton(gameObject, new Vector3(0f, 0f, -1f), () =>
        {
            if (m_click)
                return;
            m_click = true;
            var member = GameDataMng.UserInfo.Union.UnionMember;
            if (member.PrayerLeft <= 0)
            {
                // With no prayers left, members at VIP 12 or above only see the limit tip. Others
                // get a dialog that can open the VIP welfare page.
                if (GameDataMng.UserInfo.Vip >= 12)
                {
                    ComUICtrl.CreatePopTip(MLString.UnionTemple_Limit);
                }
                else
                    ComUICtrl.CreateDialog(gameObject, MLString.TEMPLE_PAGE_NEED_VIP, MLString.DESTINY_PAGE_CHONG_ZHI_vip, () => { gotoVipFuli(); });
                m_click = false;
            }
            else
            {
                if (!member.CheckPrayCost())
                {
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(MLString.UnionTemple_LackOfMoney, 2.5f);
                    m_click = false;
                }
                else
                {
                    try
                    {
                        WebRequestHelper.UnionPray(msg =>
                        {
                            orcale = GameDataMng.JsonToObject<Orcale>(msg);
                            if ("Succeed" == orcale.result)
                            {
                                boxShake();
                                try
                                {
                                    // The reward is parsed from the Reward field of the same reply
                                    // and shown in a chest placed at z -200, in front of the page.
                                    var openedReward = GameDataMng.JsonToObject<bagReward>(msg["Reward"]);
                                    var baox = ComUICtrl.CreateComponent<BaoXiang>(Parent.transform, new Vector3(0f, 0f, -200f));
                                    baox.SetData(openedReward);
                                }
                                catch (Exception)
                                {
                                    ComUICtrl.CreatePopTip(string.Empty);
                                }
                            }
                            else
                            {
                                MyDebug.LogError(MLString.UnionTemple_Error);
                                m_click = false;
                            }
                        });
                    }
                    catch (Exception ex)
                    {
                        MyDebug.LogError(ex.Message);
                        m_click = false;
                    }
                }
            }
            // Runs after every press that passes the guard, whichever branch was taken. It is
            // skipped only by the early return.
            Parent.destoryShop();
        }
        , string.Empty, "Union/Temple/chouqian_" + (index > 2 ? 2 : index), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f);
        // The button starts gray and disabled, and CheckEnable is what turns it on.
        btnPray.SetGray();
        btnPray.controlIsEnabled = false;
    }

    void gotoVipFuli()
    {
        MainMenuMeths.Inst.GotoNovice(RewardType.VIPWelfareType);
    }

    void createUIs(GameObject parent)
    {
        // The plate starts at scale (0,0,1), so it stays invisible until plateAdvance scales it to
        // 1. The front and back sprites sit 0.1 on either side of it in z.
        plate = ComUICtrl.CreateObj(parent, new Vector3(0, -15.87338f, -30), "Plate");
        plate.transform.localScale = new Vector3(0, 0, 1);
        Goblin.CreateSimple(plate.transform, new Vector3(0f, 0f, .1f), mainPath + "qian_front", null, GBE_Anchor.MiddleCenter);
        Goblin.CreateSimple(plate.transform, new Vector3(0f, 0f, -.1f), mainPath + "qian_back", null, GBE_Anchor.MiddleCenter);
        plate.transform.localScale = new Vector3(0, 0, 1);
    }

    public string GetTipStr()
    {
        // Returns an empty string for a missing config entry and the limit text once no prayers
        // remain. Otherwise it returns the prayer's name, its cost with currency, and its points.
        if (PrayerInfo == null)
        {
            MyDebug.LogError(string.Format("Config error:cannot find pary by type {0}.", PrayLevel));
            return string.Empty;
        }
        else if (GameDataMng.UserInfo.Union.UnionMember.PrayerLeft <= 0)
            return MLString.UnionTemple_Limit2;
        else
            return string.Format(MLString.UnionTemple_Tip, PrayerInfo.Name, GetPrayCost(), PrayerInfo.PointGet);
    }

    public string GetImg()
    {
        if (PrayerInfo == null)
        {
            MyDebug.LogError("Error, prayerInfo is null");
            return string.Empty;
        }
        else
        {
            // CostType 1 shows the DaoJu/YinLiang icon, and any other value shows DaoJu/YuanBao.
            if (PrayerInfo.CostType == 1)
                return "DaoJu/YinLiang";
            else
                return "DaoJu/YuanBao";
        }
    }

    public int GetCost()
    {
        if (PrayerInfo == null)
            return 0;
        else
            return PrayerInfo.Cost;
    }

    public int GetPointGet()
    {
        if (PrayerInfo == null)
            return 0;
        else
            return PrayerInfo.PointGet;
    }

    public string GetMedal()
    {
        if (PrayerInfo == null)
            return string.Empty;
        else
        {
            // Medal bands are: below 10 small, 10 to 49 middle, 50 to 79 big, and 80 or more
            // large. For example, 30 gives the middle text.
            if (PrayerInfo.Medal < 10)
                return MLString.UnionTemple_Small;
            else if (PrayerInfo.Medal < 50)
                return MLString.UnionTemple_Middle;
            else if (PrayerInfo.Medal < 80)
                return MLString.UnionTemple_Big;
            else return MLString.UnionTemple_Large;
        }
    }

    string GetPrayCost()
    {
        if (PrayerInfo == null)
            return string.Empty;
        else
        {
            // Joins the amount and the currency name with no separator. For example, Cost 100 with
            // CostType 1 gives 100 followed by TONG_QIAN.
            return string.Format("{0}{1}", PrayerInfo.Cost, getPrayerCost());
        }
    }

    string getPrayerCost()
    {
        if (PrayerInfo != null)
        {
            if (PrayerInfo.CostType == 1)
                return MLString.TONG_QIAN;
            else
                return MLString.YUAN_BAO;
        }
        return string.Empty;
    }


    public void CheckEnable()
    {
        var member = GameDataMng.UserInfo.Union.UnionMember;
        if (plate == null)
            createUIs(Parent.gameObject);
        // Puts a plate left from the previous round back at scale zero and at its start position,
        // so the next animation begins from the same place.
        plate.transform.localScale = new Vector3(0, 0, 1);
        plate.transform.localPosition = new Vector3(0, -15.87338f, -30);
        btnPray.controlIsEnabled = true;
        // The box can be used only when it has a config entry and its PrayLevel is at least the
        // member's PrayerLevel. Even then the button stays gray when no prayers are left or the
        // cost cannot be paid.
        bool isLevelEnough = PrayerInfo != null && PrayLevel >= member.PrayerLevel;
        if (isLevelEnough)
        {
            if (member.PrayerLeft > 0 && member.CheckPrayCost())
                btnPray.SetCommon();
            else
                btnPray.SetGray();
            m_click = false;
        }
        else
        {
            // Otherwise the parent is told through TimesZero, and the button stays gray.
            Parent.TimesZero();
            btnPray.SetGray();
            m_click = false;
        }
    }

    void boxShake()
    {
        // Both shakes last 1 s, and the position shake's oncomplete calls plateAdvance on this
        // object by name.
        iTween.ShakeRotation(btnPray.gameObject, iTween.Hash("x", s_r_x, "z", s_r_z, "time", 1));
        iTween.ShakePosition(btnPray.gameObject, iTween.Hash("x", s_p_x, "y", s_p_y, "time", 1, "oncomplete", "plateAdvance", "oncompletetarget", gameObject));
    }
    void plateAdvance()
    {
        if (plate.gameObject == null)
            createUIs(Parent.gameObject);
        // With allTime 0.7, the plate spins 360 on z and rises to y 44 over 0.35 s, then falls to
        // y 9.39 from 0.35 to 0.7 s while scaling to full size. It flips 180 on y from 0.8 to 1.1
        // s and then calls showOrcale. It fades out from 2 to 3 s, after which destoryPlate
        // removes it.
        iTween.RotateAdd(plate.gameObject, iTween.Hash("z", 360, "time", allTime / 2, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(plate.gameObject, iTween.Hash("y", 44f, "easetype", typeUp, "time", allTime / 2));
        iTween.MoveTo(plate.gameObject, iTween.Hash("y", 9.390543f, "easetype", typeDown, "time", allTime / 2, "delay", allTime / 2));
        iTween.ScaleTo(plate.gameObject, iTween.Hash("x", 1, "y", 1, "easetype", typeRotate, "time", allTime));
        iTween.RotateAdd(plate.gameObject, iTween.Hash("y", 180, "easetype", iTween.EaseType.spring, "time", .3f, "delay", allTime + .1f, "oncomplete", "showOrcale", "oncompletetarget", gameObject));
        iTween.FadeTo(plate.gameObject, iTween.Hash("alpha", 0, "easetype", iTween.EaseType.linear, "time", 1f, "delay", 2f, "oncomplete", "destoryPlate", "oncompletetarget", gameObject));
    }

    void showOrcale()
    {
        // buffLevel is shifted to zero-based and clamped to 0–4. So 1 picks ji_0 and 5 picks ji_4,
        // while 0 falls to ji_0 and 9 falls to ji_4.
        string img = "Union/Temple/ji_" + Mathf.Clamp(orcale.buffLevel - 1, 0, 4);
        orcaletype = Goblin.CreateSimple(plate.transform, new Vector3(0f, 26.3291f, .2f), img);
        // The sign is turned 180 on y to match the plate's flip that has just run.
        orcaletype.transform.Rotate(0, 180, 0);
        // The parent's result view opens 1 s later through getReward.
        Invoke("getReward", 1);
        var backlight = Goblin.CreateSimple(plate.transform, new Vector3(0, 0, -1), "GainCardInfo/guang");
        backlight.transform.localScale = new Vector3(2.5f, 2.5f, 1f);
        iTween.PunchScale(backlight.gameObject, iTween.Hash("x", 3, "y", 3));
    }

    void destoryPlate()
    {
        // Because the plate is destroyed here, CheckEnable recreates it when it is gone.
        GameObject.Destroy(plate.gameObject);
    }

    void getReward()
    {
        Parent.ShowResult();
    }

    public void PlateDisable()
    {
        plate.gameObject.SetActive(false);
    }
}
