/*
 * Page where the player spends points to raise nine peak skills. Start copies GameInfo.PeakSkill
 * entries 1..Count into three parallel lists and builds a 3x3 grid of icon buttons, each with a
 * level label, plus a label for the remaining points. Every 0.2 s, Update rebuilds SkillType_Level
 * from UserInfo.Peakskill and rewrites the level labels. A button click reads SkillType_Level to
 * price the upgrade, asks for confirmation, checks the player's points and sends WuHunSkillUp. On
 * "Succeed" it refreshes the points label.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 巅峰武魂学习界面
/// </summary>
public class WuHunSchoolPage : PageBase
{
    SpriteText WuHunLackNum;//当前玩家剩余武魂点
    /// <summary>
    /// 技能项
    /// </summary>
    string[] WuHunAttributeLevel = new string[9]
    {
        MLString.WuHun_Bu_Attack,
        MLString.WuHun_Bu_Defence,
        MLString.WuHun_Bu_Hp,

        MLString.WuHun_Gong_Attack,
        MLString.WuHun_Gong_Defence,
        MLString.WuHun_Gong_Hp,

        MLString.WuHun_Ce_Attack,
        MLString.WuHun_Ce_Defence,
        MLString.WuHun_Ce_Hp
    };
    /// <summary>
    /// 等级文本
    /// </summary>
    SpriteText[] WuHunLevel = new SpriteText[9];
    /// <summary>
    /// Parallel lists filled in the same order, so index i refers to the same skill in all three
    /// and to WuHunAttributeLevel[i].
    /// </summary>
    List<int> WuHuntypeId = new List<int>();
    List<string> WuHunSkillIcon = new List<string>();
    List<string> WuHunIconText = new List<string>();
    Dictionary<int, int> SkillLevels = new Dictionary<int, int>();
    /// <summary>
    /// Shared by every button's closures; the confirm dialog reads whatever value the latest click
    /// set.
    /// </summary>
    int WuHunUseNum = 1;//单次升级武魂消耗

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.WuHunSchoolLabel, "", null, MLString.FAN_HUI, MainMenuMeths.Inst.CreatWuHunPage);
        if (GameDataMng.GameInfo.PeakSkill != null)//必须有值
        {
            WuHunSkillLevelUp pkslm;
            // Only keys 1..Count are read; a missing key is skipped and shortens all three lists
            // together.
            for (int i = 1; i <= GameDataMng.GameInfo.PeakSkill.Count; i++)
            {
                if (GameDataMng.GameInfo.PeakSkill.TryGetValue(i, out pkslm))
                {
                    WuHuntypeId.Add(pkslm.id);//武魂id
                    WuHunSkillIcon.Add(pkslm.image);//图片路径
                    WuHunIconText.Add(pkslm.desc);//描述
                }
            }
            MyDebug.LogError("WuHuntypeId_Count:" + WuHuntypeId.Count + "+WuHunSkillIcon_Count:" + WuHunSkillIcon.Count + "+WuHunIconText_Count:" + WuHunIconText.Count);
        }
        float temp = 66f;
        for (int i = 0; i < WuHunSkillIcon.Count; i++)
        {
            // Copied so each lambda captures its own slot; capturing i directly would give every
            // button the final loop value.
            int index = i;
            // Column = i % 3 gives x of -45, 0 or 45; row i / 3 of 0, 1 or 2 gives y of 66, 20 or
            // -26. For example, slot 4 sits at (0, 20).
            int temp_y = i % 3;
            if (i / 3 == 1)
            {
                temp = 20;
            }
            if (i / 3 == 2)
            {
                temp = -26;
            }
            ImageButton imageBtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(-45f + temp_y * 45, temp, -1f), "WuHunTuBiao/" + WuHunSkillIcon[i], () =>
            {
                if (SkillType_Level.ContainsKey(index))
                {
                    if (GameDataMng.GameInfo.PeakSkillUpPoints != null)
                    {
                        // The cost is indexed by the slot's current level, e.g. a level-2 skill
                        // costs PeakSkillUpPoints[2]. If the table is null, the previous value
                        // stays.
                        WuHunUseNum = GameDataMng.GameInfo.PeakSkillUpPoints[SkillType_Level[index]];
                    }
                }
                else
                {
                    // Slots without a known level cost 1 point.
                    WuHunUseNum = 1;
                }
                ComUICtrl.CreateDialog(gameObject, string.Format(MLString.WuHun_Use, WuHunUseNum, WuHunIconText[index], WuHunIconText[index]), MLString.QUE_DING, () =>
                {
                    if (GameDataMng.UserInfo.PeakSkillNum >= WuHunUseNum)
                    {
                        //进行请求
                        MyDebug.LogError("WuHuntypeId:" + WuHuntypeId[index]);
                        WebRequestHelper.WuHunSkillUp((msg) =>
                        {
                            if ((string)msg["result"] == "Succeed")
                            {
                                MyDebug.LogError("Succeed111");
                                WuHunLackNum.Text = string.Format(MLString.WuHunLackNum, GameDataMng.UserInfo.PeakSkillNum);
                            }
                        }, WuHuntypeId[index]);
                    }
                    else
                    {
                        ComUICtrl.CreatePopTip(MLString.WuHunDianLack);
                    }

                }, MLString.QU_XIAO, null);
            }, "", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
            imageBtn.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
            float temp_x = -12.77f;
            // English text is wider, so the label starts further left.
            if (GameConfig.Language == LanguageType.EN)
            {
                temp_x = -21.12f;
            }
            WuHunLevel[i] = ComUICtrl.CreatText(imageBtn.gameObject, new Vector3(temp_x, -27f, 0), "WuHunInfo", string.Format(WuHunAttributeLevel[i], "Lv" + 0), Color.red, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
            WuHunLevel[i].transform.localScale = new Vector3(1.1f, 1.1f, 1f);

        }
        WuHunLackNum = ComUICtrl.CreatText(gameObject, new Vector3(-15.7f, -59f, -1f), "WuHunLackNum", string.Format(MLString.WuHunLackNum, GameDataMng.UserInfo.PeakSkillNum), Color.red, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        WuHunLackNum.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
    }

    /// <summary>
    /// Starts below zero so the first Update refreshes at once.
    /// </summary>
    float InfoDelay = -1;
    Dictionary<int, int> SkillType_Level = new Dictionary<int, int>();//key是SkillType,value是对应等级
    protected override void Update()
    {
        base.Update();
        InfoDelay -= Time.deltaTime;

        if (InfoDelay < 0)
        {
            InfoDelay = 0.2f;
            // Cleared on every pass so levels no longer present in Peakskill are dropped.
            SkillType_Level.Clear();
            for (int i = 0; i < WuHunLevel.Length; i++)
            {
                if (GameDataMng.UserInfo.Peakskill != null)
                {
                    int temp = i;
                    foreach (var item in GameDataMng.UserInfo.Peakskill)
                    {
                        // skill_id is 1-based, so skill 1 maps to slot 0. If several entries share
                        // an id, the last one scanned wins.
                        if (item.Value.skill_id - 1 == temp)
                        {
                            if (!SkillType_Level.ContainsKey(i))
                            {
                                SkillType_Level.Add(i, item.Value.level);
                            }
                            else
                            {
                                SkillType_Level[i] = item.Value.level;
                            }
                            if (WuHunLevel[i] != null)
                            {
                                WuHunLevel[i].Text = string.Format(WuHunAttributeLevel[i], "Lv" + item.Value.level);
                            }
                        }
                    }
                }
            }
        }
    }
}
