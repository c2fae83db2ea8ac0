/*
 * Lists cards for upgrade by refining ChooseWuJiangPage: it filters out cards that cannot be
 * upgraded and decides each row's button label, enabled state and action. A card stays listed
 * while below max level, or at max level while its first skill is below cap and another eligible
 * owned card shares that skill; IsSkillUpGrade does that search over all the user's cards.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

internal class WuJiangSelectList : ChooseWuJiangPage
{
    private List<OneCardInfo> cardList = new List<OneCardInfo>();

    public List<OneCardInfo> CardList
    {
        get
        {
            return cardList;
        }
        set
        {
            cardList = value;
        }
    }

    /// <summary>
    /// Returns true for SuCai cards, and for maxed cards whose first skill is missing, capped, or
    /// has no matching partner card; false otherwise.
    /// </summary>
    protected override bool OtherFilterCondition(OneCardInfo cardInfo)
    {
        if (cardInfo.IsSuCaiCard())
        {
            return true;
        }
        if (cardInfo.Level == cardInfo.MaxLevel)
        {
            OneSkillInfo skillInfo = cardInfo.SkillInfo1;
            if (skillInfo == null || cardInfo.SkillLevel1 == skillInfo.LevelCap)
            {
                return true;
            }

            else
            {
                if (!IsSkillUpGrade(cardInfo))
                {
                    return true;
                }
            }
        }
        return false;
    }

    protected override WuJiangChooseNodeProxy CreateOneNodes(OneCardInfo cardInfo, ref IUIListObject imp)
    {
        Action<OneCardInfo> action = null;
        string btnText = string.Empty;
        bool isDisable = false;
        OneSkillInfo skillInfo = cardInfo.SkillInfo1;
        // Below max level the button offers a talent upgrade; at max level with an uncapped skill
        // it offers a skill upgrade, disabled with a tip when no partner card exists.
        if (cardInfo.Level < cardInfo.MaxLevel)
        {
            btnText = MLString.TALENT_UPGRADE;
            action = BtnCallback;
        }
        else if (skillInfo != null && cardInfo.SkillLevel1 < skillInfo.LevelCap)
        {
            btnText = MLString.SKILL_UPGRADE;
            bool upGrade = IsSkillUpGrade(cardInfo);
            if (!upGrade)
            {
                isDisable = true;
                action = (OneCardInfo card) =>
                {
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.Same_Skill_SuCai_Card);
                };
            }
            else
            {
                action = BtnCallback;
            }
        }
        else
        {
            btnText = MLString.SKILL_UPGRADE;
            isDisable = true;
            action = (OneCardInfo card) =>
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.Lev_Skill_Hight_Card);
            };
        }
        WuJiangChooseNodeProxy item = WuJiangChooseNodeProxy.CreateItem(cardInfo, action, ref imp, btnText, isDisable);
        return item;
    }

    /// <summary>
    /// Returns true at the first owned card whose original first skill matches per
    /// XunLianPage.IsSameSkill, whose ID differs from the main card, and whose UseStatus is below
    /// 事件英雄; with no such card, including an empty collection, it returns false.
    /// </summary>
    private bool IsSkillUpGrade(OneCardInfo mainCard)
    {
        foreach (var item in GameDataMng.UserInfo.cards)
        {
            OneCardInfo cardInfo;
            GameDataMng.UserInfo.cards.TryGetValue(item.Key, out cardInfo);
            if (XunLianPage.IsSameSkill(cardInfo.OrgSkill1, mainCard.OrgSkill1) && cardInfo.ID != mainCard.ID
                && cardInfo.UseStatus < (int)CardUseType.事件英雄)
            {
                return true;
            }
        }
        return false;
    }
}
