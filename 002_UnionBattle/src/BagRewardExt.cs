/*
 * Turns a bagReward into display text and UI objects, and merges rewards together. GetStr, GetCnt
 * and GetCnt2 build progressively shorter strings, taking names from the GameDataMng.GameInfo
 * tables. AddDouHao puts a separator before every piece except the first, using an isfirst flag
 * that all sections of one string share. GetImg and GetFullImg place icons left to right from
 * startPos, advancing a local x as they go. Append and Plus both go through the private Add, which
 * sums the counters and merges the per-id dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Xml.Serialization;

using UnityEngine;

public static class bagRewardExt
{
    /// <summary>
    /// Builds the full reward text. Each positive counter and each dictionary entry becomes one
    /// formatted MLString piece, in a fixed order from AttackNumMax to ZiZhong. br is read without
    /// a null check, so it must not be null. Null dictionaries and counters of zero or less are
    /// skipped, so an empty reward yields an empty string.
    /// </summary>
    public static string GetStr(this bagReward br)
    {
        string str = string.Empty;
        // This flag is passed by ref into AddDouHao across every section. Only the first piece
        // emitted lacks a leading separator, whichever section that piece comes from.
        bool isfirst = true;
        if (br.AttackNumMax > 0)
        {
            // AttackNumMax is always first when present, so it only clears the flag and adds no
            // separator.
            isfirst = false;
            str += string.Format(MLString.HUO_DE_JUN_LING_MAX_1, br.AttackNumMax);
        }
        if (br.Card != null)
        {
            foreach (var card in br.Card)
            {
                CardOrgAttr attr;
                // Card ids missing from CardAllInfo are dropped silently and do not use up the
                // first-piece flag.
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(card.Key, out attr))
                {
                    int num = card.Value;
                    string str2;
                    // A count above 1 is passed as a third format argument. A count of 1 or less
                    // uses the shorter format that has no number.
                    if (num > 1)
                    {
                        str2 = string.Format(MLString.HUO_DE_CARD_2, attr.Name, attr.Grade, num);
                    }
                    else
                    {
                        str2 = string.Format(MLString.HUO_DE_CARD_1, attr.Name, attr.Grade);
                    }
                    // Cards and equipment join with a literal ", " here. The sections from
                    // EnergyMax on get their separator from AddDouHao instead.
                    if (isfirst)
                    {
                        isfirst = false;
                        str += str2;
                    }
                    else
                    {
                        str = str + ", " + str2;
                    }
                }
            }
        }
        if (br.Equip != null)
        {
            foreach (var equip in br.Equip)
            {
                EquipOrgAttr attr2 = GameDataMng.GameInfo.Equip[equip.Key];
                int num2 = equip.Value;
                string str3;
                if (num2 > 1)
                {
                    str3 = string.Format(MLString.HUO_DE_CARD_2, attr2.Name, attr2.Grade, num2);
                }
                else
                {
                    str3 = string.Format(MLString.HUO_DE_CARD_1, attr2.Name, attr2.Grade);
                }
                if (isfirst)
                {
                    isfirst = false;
                    str += str3;
                }
                else
                {
                    str = str + ", " + str3;
                }
            }
        }
        // From here on, every piece is prefixed through AddDouHao, which returns nothing only for
        // the very first piece of the whole string.
        if (br.EnergyMax > 0)
        {
            str += AddDouHao(ref  isfirst);
            str += string.Format(MLString.HUO_DE_TI_LI_MAX_1, br.EnergyMax);
        }
        if (br.Exp > 0)
        {
            str += AddDouHao(ref  isfirst);
            str += string.Format(MLString.HUO_DE_EXP_1, br.Exp);
        }
        if (br.Exploit > 0)
        {
            str += AddDouHao(ref  isfirst);
            str += string.Format(MLString.HUO_DE_TONG_SHUAI_1, br.Exploit);
        }
        if (br.Gold > 0)
        {
            str += AddDouHao(ref  isfirst);
            str += string.Format(MLString.HUO_DE_TONG_QIAN_1, br.Gold);
        }
        if (br.Item != null)
        {
            // Each item id gives its own piece, made from the name in GameInfo.Item and the stored
            // count.
            foreach (var item in br.Item)
            {
                str += AddDouHao(ref  isfirst);
                str += string.Format(MLString.HUO_DE_DAO_JU_1, GameDataMng.GameInfo.Item[item.Key].Name, item.Value);
            }
        }
        if (br.MaxCardNum > 0)
        {
            str += AddDouHao(ref  isfirst);
            str += string.Format(MLString.HUO_DE_CARD_MAX_1, br.MaxCardNum);
        }
        if (br.Soul > 0)
        {
            str += AddDouHao(ref  isfirst);
            str += string.Format(MLString.HUO_DE_SOUL_1, br.Soul);
        }
        if (br.WuHun > 0)
        {
            str += AddDouHao(ref  isfirst);
            str += string.Format(MLString.HUO_DE_WU_HUN_1, br.WuHun);
        }
        if (br.YuanBao > 0)
        {
            str += AddDouHao(ref  isfirst);
            str += string.Format(MLString.HUO_DE_YUAN_BAO_1, br.YuanBao);
        }
        if (br.CShred != null)
        {
            foreach (var cshred in br.CShred)
            {
                CardOrgAttr attr;
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(cshred.Key, out attr))
                {
                    str += AddDouHao(ref  isfirst);
                    // Fragments are built by concatenation as name + MLString suffix + "x" +
                    // count, not through a format string. For example, a count of 4 ends the piece
                    // in "x4".
                    str += attr.Name + MLString.HU_FU + "x" + cshred.Value;
                }
            }
        }
        if (br.EquipScrap != null)
        {
            foreach (var equipscrap in br.EquipScrap)
            {
                EquipOrgAttr attr;
                if (GameDataMng.GameInfo.Equip.TryGetValue(equipscrap.Key, out attr))
                {
                    str += AddDouHao(ref  isfirst);
                    str += attr.Name + MLString.SUI_PIAN + "x" + equipscrap.Value;
                }
            }
        }
        if (br.GongXian > 0)
        {
            str += AddDouHao(ref  isfirst);
            // GongXian and ZiZhong reuse the item format, with a fixed MLString label in place of
            // an item name.
            str += string.Format(MLString.HUO_DE_DAO_JU_1, MLString.Union_GongXian, br.GongXian);
        }
        if (br.ZiZhong > 0)
        {
            str += AddDouHao(ref isfirst);
            str += string.Format(MLString.HUO_DE_DAO_JU_1, MLString.UnionTransport_ZiZhong, br.ZiZhong);
        }
        return str;
    }
    /// <summary>
    /// Draws a compact row of icon-and-number pairs for gold, YuanBao, items and Exp under parent,
    /// starting at startPos. A null reward draws nothing. startPos is a Vector3 copy, so the
    /// advances below stay local and the caller's position is unchanged. Nothing is returned.
    /// </summary>
    public static void GetImg(this bagReward bagreward, GameObject parent, Vector3 startPos)
    {
        if (bagreward == null)
        {
            return;
        }
        if (bagreward.Gold > 0)
        {
            Goblin gold = Goblin.CreateSimple(parent.transform, startPos, "DaoJu/YinLiang", default(Nullable<Rect>), GBE_Anchor.UpperLeft);
            gold.transform.localScale = new Vector3(0.3f, 0.3f, 1f);
            // Moves x by the icon cell's source width times its 0.3 scale, divided by
            // UIManager.ScreenPos2LocalPos. For example, a 100-wide cell with a divisor of 2 moves
            // x by 15.
            startPos.x += gold.M_GBInfo.Cells[0].SrcRect.width * 0.3f / UIManager.ScreenPos2LocalPos;

            SpriteText box = ComUICtrl.CreatText(parent, startPos, "YinLiangNum", bagreward.Gold.ToString(), Color.white, FontSize.SML);
            // Then steps past the number text's boundary width plus a 1-unit gap, so the next icon
            // starts after the number.
            startPos.x += box.boundary.x + 1f;
        }
        if (bagreward.YuanBao > 0)
        {
            Goblin yuanbao = Goblin.CreateSimple(parent.transform, startPos, "DaoJu/YuanBao", default(Nullable<Rect>), GBE_Anchor.UpperLeft);
            yuanbao.transform.localScale = new Vector3(0.3f, 0.3f, 1f);
            startPos.x += yuanbao.M_GBInfo.Cells[0].SrcRect.width * 0.3f / UIManager.ScreenPos2LocalPos;

            SpriteText box = ComUICtrl.CreatText(parent, startPos, "YuanBaoText", bagreward.YuanBao.ToString(), Color.white, FontSize.SML);
            startPos.x += box.boundary.x + 1f;
        }
        if (bagreward.Item != null && bagreward.Item.Count > 0)
        {
            foreach (var item in bagreward.Item)
            {
                OneItemInfo info;
                // Items missing from GameInfo.Item are skipped, and no space is reserved for them.
                if (GameDataMng.GameInfo.Item.TryGetValue(item.Key, out info))
                {
                    Goblin yuanbao = Goblin.CreateSimple(parent.transform, startPos, "DaoJu/" + info.Image, default(Nullable<Rect>), GBE_Anchor.UpperLeft);
                    yuanbao.transform.localScale = new Vector3(0.3f, 0.3f, 1f);
                    startPos.x += yuanbao.M_GBInfo.Cells[0].SrcRect.width * 0.3f / UIManager.ScreenPos2LocalPos;

                    SpriteText box = ComUICtrl.CreatText(parent, startPos, "YuanBaoText", item.Value.ToString(), Color.white, FontSize.SML);
                    startPos.x += box.boundary.x + 1f;
                }
            }
        }
        if (bagreward.Exp > 0)
        {
            // Exp gets an extra 1-unit gap, a 0.5913 downward offset and a 0.9 scale. Its icon
            // comes from the WenZi folder instead of DaoJu.
            startPos.x += 1f;
            Goblin exp = Goblin.CreateSimple(parent.transform, startPos + new Vector3(0f, -0.5913f), "WenZi/exp", default(Nullable<Rect>), GBE_Anchor.UpperLeft);
            float scale = 0.9f;
            exp.transform.localScale = new Vector3(scale, scale, 1f);
            startPos.x += exp.M_GBInfo.Cells[0].SrcRect.width * scale / UIManager.ScreenPos2LocalPos;

            SpriteText box = ComUICtrl.CreatText(parent, startPos, "ExpText", bagreward.Exp.ToString(), Color.white, FontSize.SML);
            startPos.x += box.boundary.x + 1f;
        }
    }
    /// <summary>
    /// Places one full widget per reward entry in this order: cards, equipment, gold, YuanBao, card
    /// fragments, equipment fragments, items. Exp is not shown. type is passed unchanged to every
    /// ComUICtrl creator. Returns the new root object, or null when the reward is null.
    /// </summary>
    public static GameObject GetFullImg(this bagReward bagreward, GameObject parent, Vector3 startPos, float dis, int type = 1)
    {
        if (bagreward == null)
        {
            return null;
        }
        // Root sits at parent's origin, so startPos and every later x are relative to it. For
        // example, startPos.x 0 and dis 20, with two known cards and gold, places them at 0, 20
        // and 40.
        GameObject root = ComUICtrl.CreateObj(parent, Vector3.zero, "Root", false);
        if (bagreward.Card != null && bagreward.Card.Count != 0)
        {
            foreach (var item in bagreward.Card)
            {
                CardOrgAttr card;
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(item.Key, out card))
                {
                    // x advances by dis only after a widget is created. Ids missing from their
                    // table leave no gap.
                    ComUICtrl.CreateWuJiang(root, card, startPos, item.Value, FontSize.None, true, type);
                    startPos.x += dis;
                }
            }
        }
        if (bagreward.Equip != null && bagreward.Equip.Count != 0)
        {
            foreach (var item in bagreward.Equip)
            {
                EquipOrgAttr equip;
                if (GameDataMng.GameInfo.Equip.TryGetValue(item.Key, out equip))
                {
                    ComUICtrl.CreateEquip(root, equip, startPos, item.Value, FontSize.None, true, type);
                    startPos.x += dis;
                }
            }
        }
        if (bagreward.Gold > 0)
        {
            ComUICtrl.CreateGold(root, startPos, bagreward.Gold, FontSize.None, type);
            startPos.x += dis;
        }
        if (bagreward.YuanBao > 0)
        {
            ComUICtrl.CreateYuanBao(root, startPos, bagreward.YuanBao, FontSize.None, type);
            startPos.x += dis;
        }
        if (bagreward.CShred != null && bagreward.CShred.Count != 0)
        {
            foreach (var item in bagreward.CShred)
            {
                CardOrgAttr card;
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(item.Key, out card))
                {
                    ComUICtrl.CreateHuFu(root, card, startPos, item.Value, FontSize.None, type);
                    startPos.x += dis;
                }
            }
        }
        if (bagreward.EquipScrap != null && bagreward.EquipScrap.Count != 0)
        {
            foreach (var item in bagreward.EquipScrap)
            {
                EquipOrgAttr equip;
                if (GameDataMng.GameInfo.Equip.TryGetValue(item.Key, out equip))
                {
                    GameObject objTemp = ComUICtrl.CreateEquipScrap(root, equip, startPos, item.Value, FontSize.None, true, type);
                    startPos.x += dis;
                    // Labels each fragment widget with MLString.SUI_PIAN in angle brackets, 12.5
                    // units below its center. The label is parented to objTemp, so it moves with
                    // that widget.
                    ComUICtrl.CreatText(objTemp, new Vector3(0f, -12.5f, 0f), "SuiPianFlag", "<" + MLString.SUI_PIAN + ">", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
                }
            }
        }

        if (bagreward.Item != null && bagreward.Item.Count != 0)
        {
            foreach (var item in bagreward.Item)
            {
                OneItemInfo info;
                if (GameDataMng.GameInfo.Item.TryGetValue(item.Key, out info))
                {
                    ComUICtrl.CreateItem(root, info, startPos, item.Value, FontSize.None, type);
                    startPos.x += dis;
                }
            }
        }
        return root;
    }
    /// <summary>
    /// Adds append into reward in place and returns it. When reward is null, a new bagReward is
    /// returned instead, so callers must use the return value. A null append returns reward
    /// unchanged.
    /// </summary>
    public static bagReward Append(this bagReward reward, bagReward append)
    {
        return reward.Add(append);
    }
    /// <summary>
    /// Sums two rewards into a fresh bagReward, and either input may be null. The inputs'
    /// dictionaries are only read. For example, Gold 10 plus Gold 5 gives a new reward with Gold
    /// 15.
    /// </summary>
    public static bagReward Plus(this bagReward reward1, bagReward reward2)
    {
        return new bagReward().Add(reward1).Add(reward2);
    }
    /// <summary>
    /// Merges add into ret: dictionary quantities are summed per key, and counters field by field.
    /// A null add returns ret untouched, even when ret is null. A null ret is replaced by a new
    /// object before merging.
    /// </summary>
    private static bagReward Add(this bagReward ret, bagReward add)
    {
        if (add != null)
        {
            if (ret == null) ret = new bagReward();

            #region
            if (add.Card != null && add.Card.Count > 0)
            {
                // The dictionary is created only when add has entries. Entries are then copied one
                // at a time rather than assigning add's dictionary. For example, ret.Card {5:1}
                // plus add.Card {5:2, 7:1} gives {5:3, 7:1}.
                if (ret.Card == null) ret.Card = new Dictionary<int, int>();
                foreach (KeyValuePair<int, int> item in add.Card)
                {
                    if (ret.Card.ContainsKey(item.Key))
                    {
                        ret.Card[item.Key] += item.Value;
                    }
                    else
                    {
                        ret.Card.Add(item.Key, item.Value);
                    }
                }
            }
            #endregion
            #region
            if (add.CShred != null && add.CShred.Count > 0)
            {
                if (ret.CShred == null) ret.CShred = new Dictionary<int, int>();
                foreach (KeyValuePair<int, int> item in add.CShred)
                {
                    if (ret.CShred.ContainsKey(item.Key))
                    {
                        ret.CShred[item.Key] += item.Value;
                    }
                    else
                    {
                        ret.CShred.Add(item.Key, item.Value);
                    }
                }
            }
            #endregion
            #region
            if (add.Equip != null && add.Equip.Count > 0)
            {
                if (ret.Equip == null) ret.Equip = new Dictionary<int, int>();
                foreach (KeyValuePair<int, int> item in add.Equip)
                {
                    if (ret.Equip.ContainsKey(item.Key))
                    {
                        ret.Equip[item.Key] += item.Value;
                    }
                    else
                    {
                        ret.Equip.Add(item.Key, item.Value);
                    }
                }
            }
            #endregion
            #region
            if (add.EquipScrap != null && add.EquipScrap.Count > 0)
            {
                if (ret.EquipScrap == null) ret.EquipScrap = new Dictionary<int, int>();
                foreach (KeyValuePair<int, int> item in add.EquipScrap)
                {
                    if (ret.EquipScrap.ContainsKey(item.Key))
                    {
                        ret.EquipScrap[item.Key] += item.Value;
                    }
                    else
                    {
                        ret.EquipScrap.Add(item.Key, item.Value);
                    }
                }
            }
            #endregion
            #region
            if (add.Item != null && add.Item.Count > 0)
            {
                if (ret.Item == null) ret.Item = new Dictionary<int, int>();
                foreach (KeyValuePair<int, int> item in add.Item)
                {
                    if (ret.Item.ContainsKey(item.Key))
                    {
                        ret.Item[item.Key] += item.Value;
                    }
                    else
                    {
                        ret.Item.Add(item.Key, item.Value);
                    }
                }
            }
            #endregion

            // Counters are plain sums with no clamping, so negative values in add lower ret.
            ret.YuanBao += add.YuanBao;
            ret.Gold += add.Gold;
            ret.Bomb += add.Bomb;
            ret.EnergyMax += add.EnergyMax;
            ret.Exp += add.Exp;
            ret.Exploit += add.Exploit;
            ret.MaxCardNum += add.MaxCardNum;
            ret.Soul += add.Soul;
            ret.WuHun += add.WuHun;
            ret.GongXian += add.GongXian;
            ret.ZiZhong += add.ZiZhong;
        }
        return ret;
    }
    /// <summary>
    /// Returns the separator to place before the next piece. The first call returns empty and
    /// clears isfirst; every later call returns MLString.ZHONG_WEN_DOU_HAO. For example, pieces A,
    /// B and C become A, sep+B, sep+C.
    /// </summary>
    static string AddDouHao(ref bool isfirst)
    {
        if (isfirst)
        {
            isfirst = false;
            return string.Empty;
        }
        else
        {
            return MLString.ZHONG_WEN_DOU_HAO;
        }
    }
    /// <summary>
    /// Returns the separator and the piece together, so GetCnt can append both in one expression.
    /// </summary>
    static string AddDouHao(ref bool isfirst, string str)
    {
        return AddDouHao(ref isfirst) + str;
    }
    /// <summary>
    /// Builds a shorter summary than GetStr. Cards, equipment and both fragment kinds collapse to
    /// one total each, with a literal label after the number. Items are still listed one by one
    /// with their names. br must not be null. For example, Card {3:2, 9:1} sums to 3.
    /// </summary>
    public static string GetCnt(this bagReward br)
    {
        string str = string.Empty;
        bool isfirst = true;
        if (br.AttackNumMax > 0)
        {
            str += AddDouHao(ref  isfirst, string.Format(MLString.HUO_DE_JUN_LING_MAX_1, br.AttackNumMax));
        }
        // 武将。
        if (br.Card != null && br.Card.Count > 0)
        {
            int sum = br.Card.Sum(item => item.Value);
            // A dictionary whose quantities add up to 0 or less contributes nothing, even if it
            // has entries.
            if (sum > 0)
            {
                str += AddDouHao(ref  isfirst, string.Format("{0}武将", sum));
            }
        }
        // 装备。
        if (br.Equip != null && br.Equip.Count > 0)
        {
            int sum = br.Equip.Sum(item => item.Value);
            if (sum > 0)
            {
                str += AddDouHao(ref  isfirst, string.Format("{0}装备", sum));
            }
        }
        if (br.EnergyMax > 0)
        {
            str += AddDouHao(ref  isfirst, string.Format(MLString.HUO_DE_TI_LI_MAX_1, br.EnergyMax));
        }
        if (br.Exp > 0)
        {
            str += AddDouHao(ref  isfirst, string.Format(MLString.HUO_DE_EXP_1, br.Exp));
        }
        if (br.Exploit > 0)
        {
            str += AddDouHao(ref  isfirst, string.Format(MLString.HUO_DE_TONG_SHUAI_1, br.Exploit));
        }
        // 银两。
        if (br.Gold > 0)
        {
            str += AddDouHao(ref  isfirst, string.Format("{0}银两", br.Gold));
        }
        // 道具。
        if (br.Item != null && br.Item.Count > 0)
        {
            foreach (var item in br.Item)
            {
                str += AddDouHao(ref  isfirst, string.Format("{0}{1}", item.Value, GameDataMng.GameInfo.Item[item.Key].Name));
            }
        }
        if (br.MaxCardNum > 0)
        {
            str += AddDouHao(ref  isfirst, string.Format(MLString.HUO_DE_CARD_MAX_1, br.MaxCardNum));
        }
        if (br.Soul > 0)
        {
            str += AddDouHao(ref  isfirst, string.Format(MLString.HUO_DE_SOUL_1, br.Soul));
        }
        if (br.WuHun > 0)
        {
            str += AddDouHao(ref  isfirst, string.Format(MLString.HUO_DE_WU_HUN_1, br.WuHun));
        }
        // 元宝。
        if (br.YuanBao > 0)
        {
            str += AddDouHao(ref  isfirst, string.Format("{0}元宝", br.YuanBao));
        }
        // 武将碎片。
        if (br.CShred != null)
        {
            // CShred is checked only for null. An empty dictionary sums to 0 and is then skipped
            // by the sum test.
            int sum = br.CShred.Sum(it => it.Value);
            if (sum > 0)
            {
                str += AddDouHao(ref  isfirst, string.Format("{0}武将碎片", sum));
            }
        }
        // 装备碎片。
        if (br.EquipScrap != null && br.EquipScrap.Count > 0)
        {
            int sum = br.EquipScrap.Sum(it => it.Value);
            if (sum > 0)
            {
                str += AddDouHao(ref  isfirst, string.Format("{0}装备碎片", sum));
            }
        }
        if (br.GongXian > 0)
        {
            str += AddDouHao(ref  isfirst, string.Format(MLString.HUO_DE_DAO_JU_1, MLString.Union_GongXian, br.GongXian));
        }
        if (br.ZiZhong > 0)
        {
            str += AddDouHao(ref isfirst, string.Format(MLString.HUO_DE_DAO_JU_1, MLString.UnionTransport_ZiZhong, br.ZiZhong));
        }
        return str;
    }
    /// <summary>
    /// Returns markup with two image tags. The first shows gold, even when it is 0. The second
    /// shows one count that adds all card, equipment and item quantities; fragments and other
    /// counters are left out. For example, Card {1:2} and Item {4:3} give 5.
    /// </summary>
    public static string GetCnt2(this bagReward br)
    {
        string str = string.Format("[img(DaoJu/YinLiang:0,4.49,0.45,0.45)]x{0}", br.Gold) + "   ";
        int sum = 0;
        sum += br.Card == null ? 0 : br.Card.Sum(item => item.Value);
        sum += br.Equip == null ? 0 : br.Equip.Sum(item => item.Value);
        sum += br.Item == null ? 0 : br.Item.Sum(item => item.Value);
        str += string.Format("[img(BigBoss/ico_baowu:0,7.41,0.5,0.55)]x{0}", sum);
        return str;
    }
}
