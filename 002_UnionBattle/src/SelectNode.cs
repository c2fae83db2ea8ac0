/*
 * Draws one selectable reward card as a list item. SetData stores the reward and the select
 * callback, and Start2 later builds the frame, the card background, card art cropped and scaled by
 * card ID, a select button wired to the callback, grade stars, and name and stat lines. The static
 * GetDataSegment, which NoviceConditionPage also calls, prints a grade letter with a colour tag
 * chosen by that letter.
 */
using UnityEngine;

public class SelectNode : UIListItemContainer 
{
    private NoviceReward _rewardInfo;
    private System.Action _selectCallBack;
    private CardOrgAttr _cardInfo;

    /// <summary>
    /// Colour tags placed before a grade letter by GetDataSegment: index 0 for B, index 1 for A,
    /// and index 2 for any other letter.
    /// </summary>
    private static readonly string[] Colors = new string[]
    {
       "[#007bbb]",
       "[#be6ffb]",
       "[#ffb400]",
    };
    
    /// <summary>
    /// Must run before Start2, which reads _rewardInfo.CardID. The callback becomes the select
    /// button's click action.
    /// </summary>
    public void SetData(NoviceReward info, System.Action selectCallBack)
    {
        _rewardInfo = info;
        _selectCallBack = selectCallBack;
    }

    public override void Start2()
    {
        base.Start2();

        _cardInfo = GameDataMng.GameInfo.CardAllInfo[_rewardInfo.CardID];
        Goblin bottom = Goblin.CreateSimple(transform, new Vector3(0.0f, 0.0f, -1), "NoviceTask/kuang");
        bottom.transform.localScale = new Vector3(0.98f, 0.98f, 1);

        float cardOffset = 23.5f;
        // The background crop starts at (67, 23.5) and is 127 wide and 256 - 2 * 23.5 = 209 high,
        // the same height as the default art crop.
        Goblin cardBg = Goblin.CreateSimple(bottom.transform, new Vector3(0f, 28.18074f, 2), ("CardBG/" + _cardInfo.ImageBg),
            new Rect(67f, cardOffset, 127f, 256f - 2 * cardOffset));
        cardBg.transform.localScale = new Vector3(1.536213f, 1.536213f, 1.0f);
        Rect cardRect;
        // In the HD build every crop value is doubled, so the default rect (67, 0, 127, 209)
        // becomes (134, 0, 254, 418).
        float ratio = 1f;
        if (GameConfig.IsHdVer)
        {
            ratio = 2f;
        }
        // Listed IDs get their own crop offsets and sizes. Any other ID falls through to the
        // default rect.
        if (_cardInfo.ID == 2026)
        {
            cardRect = new Rect(94f * ratio, 27f * ratio, 127f * ratio, 209f * ratio);
        }
        else if (_cardInfo.ID == 2025)
        {
            cardRect = new Rect(67f * ratio, 0f, 140f * ratio, 209f * ratio);
        }
        else if (_cardInfo.ID == 2016)
        {
            cardRect = new Rect(67f * ratio, 23.5f * ratio, 127f * ratio, 209f * ratio);
        }
        else if (_cardInfo.ID == 3011)
        {
            cardRect = new Rect(67f * ratio, 9.4f * ratio, 127f * ratio, 209f * ratio);
        }
        else if (_cardInfo.ID == 3013)
        {
            cardRect = new Rect(67f * ratio, 11f * ratio, 127f * ratio, 209f * ratio);
        }
        else if (_cardInfo.ID == 3014)
        {
            cardRect = new Rect(67f * ratio, 9.4f * ratio, 127f * ratio, 209f * ratio);
        }
        else if (_cardInfo.ID == 4003)
        {
            cardRect = new Rect(73f * ratio, 5.8f * ratio, 143f * ratio, 232f * ratio);
        }
        else if (_cardInfo.ID == 4005)
        {
            cardRect = new Rect(67f * ratio, 18f * ratio, 127f * ratio, 209f * ratio);
        }
        else if (_cardInfo.ID == 4004)
        {
            cardRect = new Rect(67f * ratio, 11f * ratio, 127f * ratio, 209f * ratio);
        }
        else
        {
            cardRect = new Rect(67f * ratio, 0f, 127f * ratio, 209f * ratio);
        }
        Goblin cardTexture = Goblin.CreateSimple(cardBg.transform, Vector3.back, "Cards/" + _cardInfo.Image, cardRect);
        // In the HD build the last if/else pairs only with 3014, so 3014 and every ID other than
        // 4003 end at 0.5, while 4003 keeps 0.45.
        if (GameConfig.IsHdVer)
        {
            if (_cardInfo.ID == 4003)
            {
                cardTexture.transform.localScale = new Vector3(0.45f, 0.45f, 1.0f);
            }
            if (_cardInfo.ID == 4005)
            {
                cardTexture.transform.localScale = new Vector3(0.5f, 0.5f, 1.0f);
            }
            if (_cardInfo.ID == 4004)
            {
                cardTexture.transform.localScale = new Vector3(0.5f, 0.5f, 1.0f);
            }
            if (_cardInfo.ID == 2026)
            {
                cardTexture.transform.localScale = new Vector3(0.5f, 0.5f, 1.0f);
            }
            if (_cardInfo.ID == 2025)
            {
                cardTexture.transform.localScale = new Vector3(0.5f, 0.5f, 1.0f);
            }
            if (_cardInfo.ID == 2016)
            {
                cardTexture.transform.localScale = new Vector3(0.5f, 0.5f, 1.0f);
            }
            if (_cardInfo.ID == 3011)
            {
                cardTexture.transform.localScale = new Vector3(0.5f, 0.5f, 1.0f);
            }
            if (_cardInfo.ID == 3013)
            {
                cardTexture.transform.localScale = new Vector3(0.5f, 0.5f, 1.0f);
            }
            if (_cardInfo.ID == 3014)
            {
                cardTexture.transform.localScale = new Vector3(0.5f, 0.5f, 1.0f);
            }
            else if (_cardInfo.ID != 4003)
            {
                cardTexture.transform.localScale = new Vector3(0.5f, 0.5f, 1.0f);
            }
        }
        else
        {
            // Outside HD, 4003 is scaled to 0.9 and the listed IDs to 1. Other IDs keep the scale
            // that CreateSimple gave them.
            if (_cardInfo.ID == 4003)
            {
                cardTexture.transform.localScale = new Vector3(0.9f, 0.9f, 1.0f);
            }
            if (_cardInfo.ID == 2026)
            {
                cardTexture.transform.localScale = new Vector3(1f, 1f, 1.0f);
            }
            if (_cardInfo.ID == 2025)
            {
                cardTexture.transform.localScale = new Vector3(1f, 1f, 1.0f);
            }
            if (_cardInfo.ID == 2016)
            {
                cardTexture.transform.localScale = new Vector3(1f, 1f, 1.0f);
            }
            if (_cardInfo.ID == 3011)
            {
                cardTexture.transform.localScale = new Vector3(1f, 1f, 1.0f);
            }
            if (_cardInfo.ID == 3013)
            {
                cardTexture.transform.localScale = new Vector3(1f, 1f, 1.0f);
            }
            if (_cardInfo.ID == 3014)
            {
                cardTexture.transform.localScale = new Vector3(1f, 1f, 1.0f);
            }
        }
        StateButton clickBtn = ComUICtrl.CreateStateButton(gameObject, new Vector3(0, -56.5f, -2),
            "CommonBtnUI/botton", _selectCallBack, MLString.XUAN_ZE);
        clickBtn.gameObject.AddComponent<ChangeStateButton>().SetFucUpdate(() => 1, norPro: 0.4f);

        CreateStars(bottom.transform);
        CreateText(bottom.gameObject);
    }

    private void CreateStars(Transform parent)
    {
        // Stars run rightward from a fixed start 8 units apart, so grade 3 places them at -14.65,
        // -6.65 and 1.35.
        float x = -14.64669f;
        for (int i = 0; i < _cardInfo.Grade; i++)
        {
            Goblin.CreateSimple(parent, new Vector3(x, 0, -1), "CardGroupItem/Star2");
            x += 8f;
        }
    }

    private void CreateText(GameObject parent)
    {
        // The x where stat values begin. English labels get a wider column (20 instead of 14.7).
        // The stat rows sit 9 units apart from y = -20.65.
        float right = 14.7f;
        if (GameConfig.Language == LanguageType.EN)
        {
            right = 20f;
        }
        ComUICtrl.CreatText(parent, new Vector3(0f, -11.65f, -1.0f), "Name", _cardInfo.Name, Color.white);
        SpriteText attackText = ComUICtrl.CreatText(parent, new Vector3(-10f, -20.65f, -1.0f), "Attack", MLString.GONG_JI,
            Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left);
        GetDataSegment(attackText.gameObject, _rewardInfo.Attack, right);

        SpriteText defenceText = ComUICtrl.CreatText(parent, new Vector3(-10f, -29.65f, -1.0f), "Name", 
            MLString.FANG_YU, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left);
        GetDataSegment(defenceText.gameObject, _rewardInfo.Defense, right);

        SpriteText HPText = ComUICtrl.CreatText(parent, new Vector3(-10f, -38.65f, -1.0f), "Name",
            MLString.SHENG_MING, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left);
        GetDataSegment(HPText.gameObject, _rewardInfo.HP, right);
    }

    /// <summary>
    /// Picks the colour by comparing the letter case-insensitively, so "b" and "B" both get
    /// Colors[0]. The text is anchored middle-left at xRight on the parent's local x axis.
    /// </summary>
    public static SpriteText GetDataSegment( GameObject parent, string level, float xRight)
    {
        string color;
        if (level.ToUpper().Equals("B"))
        {
            color = Colors[0];
        }
        else if (level.ToUpper().Equals("A"))
        {
            color = Colors[1];
        }
        else
        {
            color = Colors[2];
        }
        SpriteText bText = ComUICtrl.CreatText(parent, new Vector3(xRight, 0.2510815f), "Name", color + level,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        return bText;
    }
}
