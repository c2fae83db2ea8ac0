/*
 * Builds a page that shows the user's peak level and nine attribute percentages taken from
 * Peakskill. It also shows a bar for PeakExp toward the next level's ExpMax and a water effect
 * whose fill is PeakUseExp over a fixed cap. Start draws the header, collects skill ids from
 * GameInfo.PeakSkill and lays out the nine texts, then ProcessBar builds the bar and the
 * reservoir. Tapping the reservoir sends a level-up request, and a "Succeed" reply refreshes the
 * reservoir, the texts and the bar. Update rewrites the attribute texts every frame and sets the
 * bar back to zero 1.2 seconds after it fills.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class WuHunPage : PageBase
{
    public const int WuHunOpenLevel = 200;
    /// <summary>
    /// Skill ids in the order of PeakSkill keys 1 to Count.
    /// </summary>
    private List<int> WuHuntypeId = new List<int>();
    private Goblin _leftArrow;
    private Goblin _rightArrow;
    private Goblin wuhunInfoBg;
    private SpriteText _tipText;
    /// <summary>
    /// Nine texts that pair by index with WuHunAttribute; Update writes index skill_id - 1 into
    /// them.
    /// </summary>
    private SpriteText[] WuHunInfoPer = new SpriteText[9];
    private string[] WuHunAttribute = new string[9] { MLString.WuHun_Bu_Attack, MLString.WuHun_Bu_Defence, MLString.WuHun_Bu_Hp, MLString.WuHun_Gong_Attack, MLString.WuHun_Gong_Defence, MLString.WuHun_Gong_Hp, MLString.WuHun_Ce_Attack, MLString.WuHun_Ce_Defence, MLString.WuHun_Ce_Hp };
    ProChanged progressChanged;
    DJText progressText;
    GameObject WuHunReservoir;
    SpriteText WuHunLevelText;
    /// <summary>
    /// Filled by SkillLevelReset, keyed by skill_id - 1, with the skill level as the value.
    /// </summary>
    Dictionary<int, int> SkillLevelPercent = new Dictionary<int, int>();

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    Goblin bossBtn;

    SpriteText bossText;
    float waterdepth;
    string _color = "[#ff0000]";
    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.WuHunText, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe);
        ComUICtrl.CreateImageButton(gameObject, new Vector3(-47.9f, 76.27f, -1), "WuHunTuBiao/xueyuan-icon", MainMenuMeths.Inst.CreatWuHunSchoolPage);
        ComUICtrl.CreateImageButton(gameObject, new Vector3(53.68f, 79, -1), "CommonBtnUI/ico_about", () => { ComUICtrl.CreateDialogTip(gameObject, MLString.WuHunTip); });
        ImageButton NickBtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(1.8f, 37, -220), "Cards/caopi4", () => { });
        ComUICtrl.CreatText(NickBtn.gameObject, new Vector3(-11.59f, 32.28f, 0), "NickName", GameDataMng.UserInfo.NickName, new Color(255f / 255f, 255f / 255f, 255f / 255f, 1f), FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
        wuhunInfoBg = Goblin.CreateSimple(transform, gbd_comm.TextBG1, new Rect(0, 0, 630, 180), "MainInfoBg");
        wuhunInfoBg.transform.localPosition = new Vector3(0, -47.70251f);
        WuHunLevelText = ComUICtrl.CreatText(wuhunInfoBg.gameObject, new Vector3(-46.6214f, 22, 0), "WuHunLevelText", string.Format(MLString.WuHunLevel, GameDataMng.UserInfo.PeakLevel), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
        WuHunLevelText.transform.renderer.material.color = Color.red;
        if (GameDataMng.GameInfo.PeakSkill != null)
        {
            // Reads keys 1 through Count only, so gaps drop entries; for example, keys {1, 2, 4}
            // with Count 3 collect only the ids for 1 and 2.
            for (int i = 1; i <= GameDataMng.GameInfo.PeakSkill.Count; i++)
            {
                WuHunSkillLevelUp skills;
                if (GameDataMng.GameInfo.PeakSkill.TryGetValue(i, out skills))
                {
                    WuHuntypeId.Add(skills.id);
                }
            }
        }

        // 3x3 grid: column j = i % 3, and i / 3 picks the row y of 10, 0 or -10. For example, i =
        // 5 gives column 2 and y 0, with x = -63 + 92 = 29 in English or -56 + 86 = 30 otherwise.
        int m = 10;
        for (int i = 0; i < WuHunAttribute.Length; i++)
        {
            int n = i;
            int j = i % 3;
            if (i / 3 == 1) m = 0;
            if (i / 3 == 2) m = -10;
            // English uses wider columns (46 vs 43), starts further left and is scaled to 0.9.
            if (GameConfig.Language == LanguageType.EN)
            {
                // Shows 0% until Update writes the real levels.
                WuHunInfoPer[n] = ComUICtrl.CreatText(wuhunInfoBg.gameObject, new Vector3(-63 + j * 46, m, 0), "WuHunInfoPer", string.Format(WuHunAttribute[i], "[#00ff00]" + 0 + "%"), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
                WuHunInfoPer[n].transform.localScale = new Vector3(0.9f, 0.9f, 1f);
            }
            else
            {
                WuHunInfoPer[n] = ComUICtrl.CreatText(wuhunInfoBg.gameObject, new Vector3(-56 + j * 43, m, 0), "WuHunInfoPer", string.Format(WuHunAttribute[i], "[#00ff00]" + 0 + "%"), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
            }
        }
        ProcessBar(gameObject);
    }
    /// <summary>
    /// For each collected id, scans Peakskill keys 0 to Count-1 and records the level under
    /// skill_id - 1, where the first match wins. Indices 0 to WuHuntypeId.Count-1 that are still
    /// missing then get level 0.
    /// </summary>
    void SkillLevelReset()
    {
        SkillLevelPercent.Clear();
        for (int i = 0; i < WuHuntypeId.Count; i++)//有几个属性
        {
            for (int j = 0; j < GameDataMng.UserInfo.Peakskill.Count; j++)
            {
                if (GameDataMng.UserInfo.Peakskill.ContainsKey(j) && WuHuntypeId[i] == GameDataMng.UserInfo.Peakskill[j].skill_id && !SkillLevelPercent.ContainsKey(GameDataMng.UserInfo.Peakskill[j].skill_id - 1))
                {
                    SkillLevelPercent.Add((GameDataMng.UserInfo.Peakskill[j].skill_id - 1), GameDataMng.UserInfo.Peakskill[j].level);
                }
            }
        }

        for (int i = 0; i < WuHuntypeId.Count; i++)//判断是否是0级
        {
            if (!SkillLevelPercent.ContainsKey(i))
            {
                SkillLevelPercent.Add(i, 0);
            }
        }
    }

    void CreateBG()
    {
        // Adds a back button that calls DestroySelf.
        ComUICtrl.CreateImageButton(gameObject, new Vector3(36.20023f, 87.40469f, -223f), "CommonBtnUI/bigbotton", DestroySelf, MLString.FAN_HUI);
    }
    void ProcessBar(GameObject parent)
    {
        GameObject progressObj = ComUICtrl.CreateObj(parent, new Vector3(-15, -11, -1), "ProgressObj");
        ImageProgressBar progressBar = ComUICtrl.CreatUIProgressBarBtn(progressObj, new Vector3(2.5f, -2.6909f), "RenWu/bar_long", 50, ProgressBarType.red);
        progressBar.transform.localScale = new Vector3(0.9f, 1.4f, 1);

        progressChanged = progressObj.AddComponent<ProChanged>();
        progressChanged.Init(progressBar, 0, 1, 1);

        // Particle attached to the bar's right edge through ProChanged.
        GameObject gb2 = Instantiate(Resources.Load("Particles/fx_precent_go", typeof(GameObject))) as GameObject;
        progressChanged.addRightEdgeEffect(gb2);

        progressText = ComUICtrl.CreateTextDJ(progressObj, new Vector3(7.576418f, -2.6909f, -2), "ProgressValue", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center);

        WuHunReservoir = Instantiate(Resources.Load("Particles/fx_uv_water")) as GameObject;
        WuHunReservoir.transform.parent = progressObj.transform;
        WuHunReservoir.transform.localPosition = new Vector3(58.54f, -2.79f, 0f);
        WuHunReservoir.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        // Fill is min(PeakUseExp, 3375660) / 3375660, written to _UV_Full on both wave children;
        // experience at or above the cap gives 1.0, and half the cap gives 0.5.
        int reservoirExp = GameDataMng.UserInfo.PeakUseExp;
        if (GameDataMng.UserInfo.PeakUseExp > 3375660)
        {
            reservoirExp = 3375660;
        }
        WuHunReservoir.transform.FindChild("wave1").GetComponent<Renderer>().material.SetFloat("_UV_Full", (float)reservoirExp / (float)3375660);
        WuHunReservoir.transform.FindChild("wave2").GetComponent<Renderer>().material.SetFloat("_UV_Full", (float)reservoirExp / (float)3375660);
        // Works only below level 300. temp becomes the next level's ExpMax minus PeakExp, lowered
        // to PeakUseExp when that is smaller; for example, ExpMax 1000, PeakExp 400 and PeakUseExp
        // 250 give 250. If there is no config for the next level, temp keeps its previous value.
        WaterIcon = ComUICtrl.CreateImageButton(WuHunReservoir, new Vector3(0, 0, 0), "CommonBtnUI/alpha", () =>
            {
                if (GameDataMng.UserInfo.PeakLevel < 300)
                {
                    if (GameDataMng.GameInfo.PeakLevelConfig != null)
                    {
                        MyDebug.LogError("PeakLevelConfig:" + GameDataMng.UserInfo.PeakLevel);
                        WuHunLevelPromote promote;
                        if (GameDataMng.GameInfo.PeakLevelConfig.TryGetValue((GameDataMng.UserInfo.PeakLevel + 1), out promote))
                        {
                            MyDebug.LogError("ExpMax:" + promote.ExpMax + "+PeakExp:" + GameDataMng.UserInfo.PeakExp + "+PeakLeval:" + GameDataMng.UserInfo.PeakLevel);
                            temp = promote.ExpMax - GameDataMng.UserInfo.PeakExp;
                            if (GameDataMng.UserInfo.PeakUseExp < temp)
                            {
                                temp = GameDataMng.UserInfo.PeakUseExp;
                            }
                        }
                    }
                    // The request is sent only while PeakUseExp is above 0; otherwise a pop tip is
                    // shown.
                    if (GameDataMng.UserInfo.PeakUseExp > 0)
                    {
                        WebRequestHelper.WuHunLevelUp(msg =>
                        {
                            string result = (string)msg["result"];
                            if (result == "Succeed")
                            {
                                // These values are read from UserInfo after the reply arrives, so
                                // the reservoir, texts and bar show whatever UserInfo holds at
                                // that point.
                                ChangeNum = GameDataMng.UserInfo.PeakExp;
                                ExpCanUse = GameDataMng.UserInfo.PeakUseExp;
                                MyDebug.LogError("ExpCanUse:" + ExpCanUse + "+ChangeNum:" + ChangeNum);
                                if (ExpCanUse > 3375660)
                                {
                                    ExpCanUse = 3375660;
                                }
                                WuHunReservoir.transform.FindChild("wave1").GetComponent<Renderer>().material.SetFloat("_UV_Full", (float)ExpCanUse / (float)3375660);
                                WuHunReservoir.transform.FindChild("wave2").GetComponent<Renderer>().material.SetFloat("_UV_Full", (float)ExpCanUse / (float)3375660);
                                WuHunReservoirPer.Text = MLString.WuHunExp + ":" + string.Format("{0}", GameDataMng.UserInfo.PeakUseExp);
                                WuHunLevelText.Text = string.Format(MLString.WuHunLevel, GameDataMng.UserInfo.PeakLevel);
                                // Type 1 animates the bar toward the predicted fill rather than
                                // resetting it.
                                SetProgressInfo(false, 1);
                            }

                        }, temp);
                    }
                    else
                    {
                        ComUICtrl.CreatePopTip(MLString.WuHunExpLack);
                    }
                }
                else
                {
                    ComUICtrl.CreatePopTip(MLString.WuHunLevelMax);
                }
            });
        Goblin WuHunReservoirKuang = Goblin.CreateSimple(WuHunReservoir.transform, new Vector3(-5.6f, 0.031f, -1), "WuHunTuBiao/biankuang");
        // The second frame is rotated 180 degrees below so it mirrors the first.
        Goblin WuHunReservoirKuang2 = Goblin.CreateSimple(WuHunReservoir.transform, new Vector3(5.75f, 0.36f, -1), "WuHunTuBiao/biankuang");
        WuHunReservoirKuang.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
        WuHunReservoirKuang2.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
        WuHunReservoirKuang2.transform.Rotate(0f, 0f, 180f);

        WuHunReservoirPer = ComUICtrl.CreatText(progressObj.gameObject, new Vector3(8.37f, -14.52f, -1), "WuHunReservoirPer", MLString.WuHunExp + ":" + string.Format("{0}", GameDataMng.UserInfo.PeakUseExp), Color.red, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
        WuHunReservoirPer.transform.localScale = new Vector3(1f, 1f, 1f);
        // The initial call sets both ends of the bar, so no animation runs.
        SetProgressInfo(true);
    }
    void executeJson(JsonData msg)
    {
        string result = (string)msg["result"];
        if (result == "Succeed")
        {
            MyDebug.LogError("hhhhhh");
        }
    }

    /// <summary>
    /// Amount sent with the level-up request; it stays set between taps.
    /// </summary>
    private int temp;
    private int ChangeNum;
    /// <summary>
    /// Reservoir amount from the success callback, capped like reservoirExp.
    /// </summary>
    private int ExpCanUse;

    /// <summary>
    /// Progress is PeakExp over the next level's ExpMax, with 100 used as the divisor from level
    /// 300 up. Type 1 adds PeakUseExp and clamps the sum to full; for example, ExpMax 1000, PeakExp
    /// 400 and PeakUseExp 250 give 650 and 0.65, while PeakUseExp 700 gives full and sets
    /// progressinit.
    /// </summary>
    void SetProgressInfo(bool isInit = false, int type = 0)
    {
        int progressNum = GameDataMng.UserInfo.PeakExp;
        int ExpNum;
        if (GameDataMng.UserInfo.PeakLevel < 300)
        {
            ExpNum = GameDataMng.GameInfo.PeakLevelConfig[GameDataMng.UserInfo.PeakLevel + 1].ExpMax;
        }
        else
        {
            ExpNum = 100;
        }
        MyDebug.LogError("progressNum:" + progressNum);
        if (type == 1)//增加
        {
            // A zero PeakExp gives the same result as the general branch, because ExpNum - 0
            // equals ExpNum.
            if (progressNum == 0)
            {
                if (GameDataMng.UserInfo.PeakUseExp >= ExpNum)
                {
                    progressNum = ExpNum;
                    progressinit = true;
                }
                else
                {
                    progressNum = GameDataMng.UserInfo.PeakUseExp;//+0
                }
            }
            else
            {
                if (GameDataMng.UserInfo.PeakUseExp >= (ExpNum - progressNum))
                {
                    progressNum = ExpNum;
                    progressinit = true;
                }
                else
                {
                    progressNum = GameDataMng.UserInfo.PeakUseExp + progressNum;
                }


            }
        }
        float progress = (float)progressNum / (float)ExpNum;

        // isInit sets both the start and end values; otherwise only PerEnd changes and the current
        // start stays.
        if (isInit)
        {
            progressChanged.Init(progress, progress);
        }
        else
        {
            progressChanged.PerEnd = progress;
        }

        // Percentage text from progress * 100, for example 65% for 0.65.
        progressText.Text = string.Format("{0}%", progress * 100);
    }
    /// <summary>
    /// Set when the predicted fill reaches full, so Update clears the bar after a delay.
    /// </summary>
    bool progressinit = false;//如果是满级时执行归0操作
    /// <summary>
    /// Seconds to wait before the reset, counted down by frame time.
    /// </summary>
    float InfoDelay = 1.2f;
    protected override void Update()
    {
        base.Update();
        if (progressinit)
        {
            // When the countdown passes zero, the bar and text snap to 0 and the delay goes back
            // to 1.2 for the next fill.
            InfoDelay -= Time.deltaTime;
            if (InfoDelay < 0)
            {
                InfoDelay = 1.2f;
                progressChanged.Init(0, 0);
                progressText.Text = string.Format("{0}%", 0);
                progressinit = false;
            }
        }
        // Every frame, each index i is matched against all Peakskill values whose skill_id - 1
        // equals i; for example, skill_id 4 at level 12 writes "[#00ff00]12%" into text 3. When
        // several entries match, the last one enumerated wins, and an index with no match keeps
        // its text.
        for (int i = 0; i < WuHunInfoPer.Length; i++)
        {
            if (GameDataMng.UserInfo.Peakskill != null)//加属性
            {
                int methodID = i;
                foreach (WuHunSkillPromoted wu in GameDataMng.UserInfo.Peakskill.Values)
                {
                    if (wu.skill_id - 1 == methodID)
                    {
                        WuHunInfoPer[methodID].Text = string.Format(WuHunAttribute[methodID], "[#00ff00]" + wu.level + "%");
                    }
                }
            }

        }
    }
    #region UI组件
    SpriteText WuHunReservoirPer;
    ImageButton WaterIcon;
    #endregion
}
