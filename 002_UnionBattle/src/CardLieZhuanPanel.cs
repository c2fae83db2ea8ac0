/*
 * Shows a card's biography panel: Start cuts a hole in the parent page's background, then builds
 * the title, the last part of the name, a sex line and a lineup-type line, followed by the
 * description text. Language switches positions and wrap widths. Init must supply the card before
 * Start, and the whole block slides in with iTween.
 */
using UnityEngine;

/// <summary>
/// 武将列传界面
/// </summary>
class CardLieZhuanPanel : MyPanelBase
{
    OneCardInfo cardInfo;

    public void Init(OneCardInfo cardInfo)
    {
        this.cardInfo = cardInfo;
    }

    public override void Start()
    {
        base.Start();
        // Uses the parent page's BG_Name, so this panel must sit under a page with that
        // background.
        ComUICtrl.DigSizeHole(this.gameObject, PageBase.getParentPage(this.gameObject).BG_Name, new Vector3(0, 0, -10), new Rect(0, 0, 640, 960), new Vector2(-50, 77.5f), new Vector2(50, -25));
        CreateDescr();
    }

    void CreateDescr()
    {
        GameObject obj = ComUICtrl.CreateObj(this.gameObject, new Vector3(0, 38.59137f), "DescrObj");

        Goblin.CreateSimple(obj.transform, new Vector3(0, 27.97559f), "WenZi/liezhuan");

        // Only the segment after the last '·' is shown; a name without '·' is shown whole.
        string[] words = cardInfo.OrgAttr.Name.Split('·');
        ComUICtrl.CreatText(obj, new Vector3(0, 14, 0), "Name", words[words.Length - 1], Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        string sex = string.Empty;
        string first = string.Empty;

        // Sex 0 selects the male string; any other value selects the female one.
        if (cardInfo.OrgAttr.Sex == 0)
        {
            sex = string.Format(MLString.WuJiangSex,MLString.Sex_Man);
        }
        else
        {
            sex = string.Format(MLString.WuJiangSex, MLString.Sex_Woman);
        }
        SpriteText spriteText = ComUICtrl.CreatText(obj, new Vector3(-21, -53, 0), "WuJiang_Sex", sex, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        if (GameConfig.Language == LanguageType.EN)
        {
            spriteText.transform.localPosition = new Vector3(-28, -53, 0);
        }

        if (GameDataMng.GameInfo.LineupEffectCard != null)
        {
            // Scans every lineup entry for this card's OrgAttr.ID; keys 2 to 6 pick WuQi1 to
            // WuQi5, and any other key clears the text. When several entries match, the one
            // visited last wins.
            foreach (var item in GameDataMng.GameInfo.LineupEffectCard)
            {
                for (int i = 0; i < item.Value.Count; i++)
                {
                    if (item.Value[i] == cardInfo.OrgAttr.ID)
                    {
                        int a = item.Key;
                        if (a == 2)
                        {
                            first = string.Format(MLString.WuQiType, MLString.WuQi1);
                        }
                        else if (a == 3)
                        {
                            first = string.Format(MLString.WuQiType, MLString.WuQi2);
                        }
                        else if (a == 4)
                        {
                            first = string.Format(MLString.WuQiType, MLString.WuQi3);
                        }
                        else if (a == 5)
                        {
                            first = string.Format(MLString.WuQiType, MLString.WuQi4);
                        }
                        else if (a == 6)
                        {
                            first = string.Format(MLString.WuQiType, MLString.WuQi5);
                        }
                        else
                        {
                            first = string.Empty;
                        }
                    }
                }
            }
        }

        // first stays empty when LineupEffectCard is null or no entry lists the card, so an empty
        // text object is still created.
        ComUICtrl.CreatText(obj, new Vector3(-14, -60, 0), "WuJiang_Wuqi", first, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

        // English wraps at 90 with a different last argument; other languages wrap at 60.
        if (GameConfig.Language == LanguageType.EN)
        {
            ComUICtrl.CreatText(obj, new Vector3(0, 6.895248f, 0), "LieZhuan", cardInfo.Descr, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Left, 90, -1);
        }
        else
        {
            ComUICtrl.CreatText(obj, new Vector3(0, 6.895248f, 0), "LieZhuan", cardInfo.Descr, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Left, 60, 1);
        }

        // MoveFrom starts the block at y -55.58 and moves it at speed 15 back to where it was
        // placed.
        iTween.MoveFrom(obj, iTween.Hash("y", -55.58385f, "speed", 15, "easeType", iTween.EaseType.linear));
    }
}
