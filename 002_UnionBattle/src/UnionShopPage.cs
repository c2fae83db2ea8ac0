/*
 * Builds the union shop page: a header, one tab per shop category, and a scroll list showing the
 * items of the selected category. On Start it asks the server for the shop items and merges them
 * with the locally stored union items. It then sorts everything into the category channels, adds
 * the week-limit items, and opens the Score tab. The tabs, addItem and Update all share
 * currentType and the title text, which is refreshed every 30 frames so balances stay current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

internal class UnionShopPage : UnionPageBase
{
    public enum ShopCategory
    {
        Score = 1,
        Medal = 2,
        WeekLimit = 3
    }

    public enum ShopType
    {
        Card = 1,
        Equip = 2,
        Item = 3,
        TigerSymbol = 4,
        Fragment = 5
    }

    private Dictionary<int, UnionItemInfo> allData = new Dictionary<int, UnionItemInfo>();
    private Dictionary<ShopCategory, UnionItemNameAndData> channel = new Dictionary<ShopCategory, UnionItemNameAndData>();
    private Dictionary<ShopCategory, TexStateButton> btnList = new Dictionary<ShopCategory, TexStateButton>();
    private UIScrollList shopList;
    private SpriteText title;
    /// <summary>
    /// Frame counter for the header refresh in Update.
    /// </summary>
    private int i;
    private ShopCategory currentType;

    public override bool IsHelpBtnActive { get { return false; } }

    public override void Start()
    {
        UnionPage.Inst.SetTitle(MLString.UnionShop);

        Goblin bg = Goblin.CreateSimple(transform, new Vector3(0f, 84.4f, -201f), "CommonBg/tiaotiao_bg");
        title = ComUICtrl.CreatText(bg.gameObject, new Vector3(-63.2757f, 0f, -1f), "tip", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        var width = 80f;
        // Thai text gets tighter line spacing and a wider tip box. English gets its own tip
        // position and centered alignment.
        if (GameConfig.Language == LanguageType.TH)
        {
            title.SetLineSpacing(0.6f);
            width = 88f;
        }

        if (GameConfig.Language == LanguageType.EN)
            ComUICtrl.CreatText(bg.gameObject, new Vector3(64.53158f, 0.5911407f, -1f), "tip", MLString.UnionShop_Tip, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Center, 60, -1.5f);
        else
            ComUICtrl.CreatText(bg.gameObject, new Vector3(63.2757f, 0f, -1f), "tip", MLString.UnionShop_Tip, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, width);
        AddChannel(ShopCategory.Score, MLString.Union_GongXian);
        AddChannel(ShopCategory.Medal, MLString.Union_JinPai);
        AddChannel(ShopCategory.WeekLimit, MLString.Union_WeekLimit);
        // Tabs are placed 33 units apart starting at x -50, one per channel. Each tab captures its
        // own category for the click.
        float x = -50f;
        var tabObj = ComUICtrl.CreateObj(gameObject, new Vector3(0f, 71.3f, -205f), "TabObj");
        foreach (var item in channel)
        {
            var type = item.Key;
            var btn = ComUICtrl.CreateTexStateButton(tabObj.gameObject, new Vector3(x, 0f, -1f), "CommonBtnUI/Tab",
                () =>
                {
                    addItem(type);
                }
                , item.Value.Name);
            btnList.Add(type, btn);
            x += 33;
        }
        shopList = CreateScrollList(64f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ShopList", 135, true, 1.2f);
        new WebRequest("Union", "getChangeableShopItem", (msg) =>
        {
            var dictionary = GameDataMng.JsonToObject<Dictionary<int, UnionItemInfo>>(msg);
            // Union keeps a pair only once when both its key and its value match in the two
            // sources. ToDictionary throws if the same key still appears twice with different
            // values.
            if (GameDataMng.GameInfo.UnionItem != null)
                allData = dictionary.Union(GameDataMng.GameInfo.UnionItem).ToDictionary(pair => pair.Key, pair => pair.Value);
            else
                allData = dictionary;
            // Score is the default tab, opened once the merged data is sorted into channels.
            classify();
            addItem(ShopCategory.Score);
        });
    }

    protected override void Update()
    {
        base.Update();
        // The header is refreshed on the first frame and then every 30 frames, as i cycles through
        // 0 to 29 between refreshes.
        if (i % 30 == 0)
        {
            setLeftTitleText(currentType);
            i = 0;
        }
        i++;
    }

    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.Home);
    }

    void AddChannel(ShopCategory type, string name)
    {
        var nameAndData = new UnionItemNameAndData();
        nameAndData.Name = name;
        nameAndData.Data = new List<UnionItemInfo>();
        channel.Add(type, nameAndData);
    }

    void addItem(ShopCategory type)
    {
        setLeftTitleText(type);
        changeStatus(type);
        shopList.ClearList(true);

        // Items are ordered by Sort, ascending, before the list is rebuilt.
        channel[type].Data.Sort((x, y) => Comparer<int>.Default.Compare(x.Sort, y.Sort));
        // The timestamp is seconds since the epoch. An item is listed when both its times are 0,
        // or when now is after StartTime and not after EndTime.
        TimeSpan ts = DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime();
        double timestamp = ts.TotalSeconds;
        foreach (var item in channel[type].Data)
        {
            if ((item.StartTime == 0 && item.EndTime == 0) || (item.StartTime < timestamp && item.EndTime >= timestamp))
            {
                var shopItem = ComUICtrl.CreateComponent<UnionShopItem>();
                shopItem.setData(item, this);
                shopList.AddItem(shopItem);
            }
        }
    }

    void changeStatus(ShopCategory type)
    {
        foreach (var pair in btnList)
        {
            if (pair.Key == type)
            {
                currentType = type;
                // State 2 marks the selected tab and state 1 the rest. currentType only changes
                // when the type has a button.
                pair.Value.SetButtonState(2);
            }
            else
                pair.Value.SetButtonState(1);
        }
    }

    void classify()
    {
        foreach (var pair in allData)
        {
            // Category is cast straight to ShopCategory, so a value outside 1 to 3 has no channel
            // and the indexer throws.
            var type = (ShopCategory)pair.Value.Category;
            channel[type].Data.Add(pair.Value);
        }
        var enumerator = GameDataMng.UserInfo.UnionShop_level_num.GetEnumerator();
        int index = 0;

        // Each week-limit item gets its 1-based position as Sort and the Key of the current level
        // entry as NeedUnionLevel. The enumerator advances one entry when the position passes that
        // entry's Value, so the Values act as running item counts.
        foreach (var pair in GameDataMng.UserInfo.UnionShopLimit)
        {
            index++;
            if (index > enumerator.Current.Value)
                enumerator.MoveNext();
            pair.Value.NeedUnionLevel = enumerator.Current.Key;
            pair.Value.Sort = index;
            channel[ShopCategory.WeekLimit].Data.Add(pair.Value);
        }
    }

    void setLeftTitleText(ShopCategory type)
    {
        if (type == ShopCategory.Score)
            title.Text = string.Format(MLString.UnionShop_CurGongXian, GameDataMng.UserInfo.Union.UnionMember.BuyPoint);
        else if (type == ShopCategory.Medal)
            title.Text = string.Format(MLString.UnionShop_CurXunZhang, GameDataMng.UserInfo.Union.UnionMember.Medal);
        else if (type == ShopCategory.WeekLimit)
            title.Text = string.Format(MLString.UnionShop_CurXunZhang, GameDataMng.UserInfo.Union.UnionMember.Medal);
    }
}
