/*
 * Shows the boss lineup page: a horizontal snapping strip of boss card icons, with weakness and
 * description texts for the boss in view. CreateUIs builds the arrows and text fields and fills
 * them from the first entry of ActionbossInfo. Resetlist then adds one icon per entry. When the
 * strip snaps, ArrowChange starts or stops the left and right arrow animations at either end.
 * Update copies the snapped boss's texts into the same fields, but only once the list is loaded
 * and the user has started a scroll. Tapping an icon opens a card info page for that boss.
 */
using System;
using UnityEngine;

public class VisualBossLabelPanel : PageBase
{
    private readonly string timeColor = ComUICtrl.ColorTransform(254, 233, 0);
    private GameObject stageObj;
    private bool lastState;
    private SpriteText nextTime;
    private SpriteText prepareTime;
    private Goblin bossImg;

    private Goblin leftArrow;
    private Goblin rightArrow;

    private SpriteText VisualBossHitObjs;

    // 被克制卡牌介绍
    private SpriteText VisualBossInfos;    // 第一行
    private SpriteText VisualBossInfos1;    // 第二行

    private SpriteText VisualBossBeHit;

    /// <summary>
    /// Both flags must be true before Update rewrites the texts. loadfinish is set when Resetlist
    /// has filled the list, and loadfinish1 is set the first time a scroll movement starts.
    /// </summary>
    private bool loadfinish = false;
    private bool loadfinish1 = false;
    private UIScrollList scrollList;

    private bool BeforeTimeWar;

    /// <summary>
    /// CreateUIs must run before Resetlist, because the snap callback and Update use the arrows and
    /// text fields it creates.
    /// </summary>
    public override void Start()
    {
        base.Start();
        CreateUIs(gameObject);
        Resetlist();
    }

    private void CreateUIs(GameObject parent)
    {
        Goblin bg = Goblin.CreateSimple(base.transform, new Vector3(0f, -52f, 1f), "Union/Battle/result_bg3", new Rect(0, 0, 642, 160), GBE_Anchor.MiddleCenter);
        Vector3 pos = new Vector3(0f, -28f, 0f);
        Goblin BlueBox = Goblin.CreateSimple(base.transform, gbd_CommonBg.BlueBox, new Rect(0, 0, 642, 70), "CtrlBg", GBE_Anchor.MiddleCenter);
        BlueBox.transform.localPosition = pos;
        Vector3 pos1 = pos;
        VisualBossBeHit = ComUICtrl.CreatText(base.gameObject, new Vector3(0, -28.2f, -1),
            "VisualBossBeHit", string.Empty, Color.red, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
        VisualBossBeHit.transform.localScale = new Vector3(1.2f, 1.2f, 1);
        // 左右剪头
        leftArrow = Goblin.CreateSimple(base.transform, new Vector3(-31f, 37f, -5f), "CommonBtnUI/jiantou_small");
        // Turning the shared arrow sprite by 180 degrees makes it point left.
        leftArrow.gameObject.transform.Rotate(0f, 0f, 180f);
        leftArrow.gameObject.AddComponent<MoveUpDown>().orientation = MoveUpDown.ORIENTATION.HORIZONTAL;
        rightArrow = Goblin.CreateSimple(base.transform, new Vector3(31f, 37f, -5f), "CommonBtnUI/jiantou_small");
        rightArrow.gameObject.AddComponent<MoveUpDown>().orientation = MoveUpDown.ORIENTATION.HORIZONTAL;
        var rightMove = rightArrow.GetComponent<MoveUpDown>();
        // Only the right arrow is started here, since the strip begins on the first item and there
        // is nothing to its left.
        rightMove.BeStart = true;

        //帮助按钮
        if (GameConfig.Language != LanguageType.ZH)
            ComUICtrl.CreateImageButton(gameObject, new Vector3(-55, 79, -1), "CommonBtnUI/ico_about", () =>
            {
                ComUICtrl.CreateDialogTip(gameObject, MLString.VisualBossPlayInfo);
            });

        string wuxingDesc = string.Empty;
        string currentCkrInfo = string.Empty;
        // With no boss entries, both strings stay empty and the weakness text keeps its empty
        // initial value.
        if (GameDataMng.GameInfo.ActionbossInfo.Count != 0)
        {
            currentCkrInfo = GameDataMng.GameInfo.ActionbossInfo[0].restraintDesc;
            wuxingDesc = GameDataMng.GameInfo.ActionbossInfo[0].desc;
            var cardInfo = GameInfoHelp.GetOneCardInfo(GameDataMng.GameInfo.ActionbossInfo[0].id);
            // Assigning name renames this panel's GameObject to the boss card name, which the next
            // line formats into the weakness text.
            this.name = cardInfo.Name;
            VisualBossBeHit.Text = string.Format(MLString.VisualBossWeak, this.name);
        }

        // The description is split on the full-width comma. Lines 0 and 1 of the result are shown,
        // and the second line stays empty when the text has no such comma.
        var descs = wuxingDesc.Split('，');

        // The two description lines are created only outside English builds. In English the fields
        // stay unset, and Update checks the same condition before writing to them.
        if (GameConfig.Language != LanguageType.EN)
        {
            VisualBossInfos = ComUICtrl.CreatText(base.gameObject, new Vector3(53.00f, 56.57f, -1f), "VisualBossInfos", descs[0],
                Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 5);
            VisualBossInfos1 = ComUICtrl.CreatText(base.gameObject, new Vector3(41.8f, 42.35f, -1f), "VisualBossInfos1", descs.Length > 1 ? descs[1] : string.Empty,
                Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 5);
            VisualBossInfos.transform.localScale = new Vector3(1.1f, 1.1f, 1);
            VisualBossInfos1.transform.localScale = new Vector3(1.1f, 1.1f, 1);
        }

        VisualBossHitObjs = ComUICtrl.CreatText(base.gameObject, new Vector3(0f, -50f, -1f), "VisualBossHitObjs", currentCkrInfo,
            Color.red, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
        VisualBossHitObjs.transform.localScale = new Vector3(1.3f, 1.3f, 1);
    }
    private void Resetlist()
    {
        // The strip and its snap setup are created only on the first call. Later calls add further
        // icons to the existing list.
        if (scrollList == null)
        {
            GameObject scrollObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 36), "SelectObj", false);
            scrollList = ComUICtrl.CreateScrollList(scrollObj, new Vector3(0, 0), "ScrollList", new Vector2(55, 60),
                true, UIScrollList.ORIENTATION.HORIZONTAL);
            scrollList.snap = true;
            scrollList.spacingAtEnds = false;
            ComUICtrl.DigSizeHole(gameObject, BG_Name, new Vector3(0, 0, -50), new Rect(0, 0, 200, 960),
                new Vector2(-52.47394f, 88), new Vector2(52.47393f, 68), false, false, false, false, 0, BG_Black);
            scrollList.ScrollToItem(0, 0);
            scrollList.touchScroll = true;
            scrollList.scrollDecelCoef = 1.0f;
            // The first drag marks loadfinish1, which lets Update start replacing the initial
            // texts.
            scrollList.MoveStartDelegate = () =>
            {
                loadfinish1 = true;
                return;
            };
            scrollList.MoveEndDelegate = () =>
            {
                return;
            };
        }
        // Adds one icon per ActionbossInfo entry, so list index i corresponds to ActionbossInfo[i]
        // in Update.
        for (int i = 0; i < GameDataMng.GameInfo.ActionbossInfo.Count; i++)
        {
            UIListItemContainer container = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            OneCardInfo tempCardShen = GameInfoHelp.GetOneCardInfo(GameDataMng.GameInfo.ActionbossInfo[i].id); // ID

            //头像
            ImageButton tempCardIcon = ComUICtrl.CreateImageButton(container.gameObject, new Vector3(-10f, 0f, -220.00f), "Cards/" + tempCardShen.Image,
                () => HeadBtnCallback(tempCardShen));
            scrollList.AddItem(container);

            scrollList.AddItemSnappedDelegate(ArrowChange);  //添加回调判断箭头是否显示
            scrollList.snap = true;
        }
        loadfinish = true;
    }
    protected void HeadBtnCallback(OneCardInfo cardInfo)
    {
        // A null card info opens nothing.
        if (cardInfo == null)
            return;
        CardInfoPage infoPage = PagesRoot.CreatePage<CardInfoPage>();
        infoPage.Init(cardInfo, null);
        infoPage.Enabled = false;
    }

    private void ArrowChange(IUIListObject obj)
    {
        MoveUpDown leftScript = leftArrow.GetComponent<MoveUpDown>();
        MoveUpDown rightScript = rightArrow.GetComponent<MoveUpDown>();
        // At index 0 the left arrow stops, and at the last index the right arrow stops. Example:
        // with three bosses, snapping to index 2 starts the left arrow and stops the right one.
        if (obj.Index <= 0)
        {
            leftScript.isStop = true;
        }
        else
        {
            leftScript.BeStart = true;
        }
        if (obj.Index >= scrollList.Count - 1)
        {
            rightScript.isStop = true;
        }
        else
        {
            rightScript.BeStart = true;
        }
    }

    protected override void Update()
    {
        base.Update();
        if (loadfinish && loadfinish1)
        {
            // If nothing is snapped, the texts are left as they are and only a log line is
            // written.
            if (scrollList.SnappedItem != null)
            {
                IUIListObject lastIn = scrollList.GetItem(scrollList.SnappedItem.Index);
                if (null != lastIn)
                {
                    // Only the entry whose index equals the snapped index is applied, so the texts
                    // follow the boss in view. This runs again every frame.
                    for (int i = 0; i < GameDataMng.GameInfo.ActionbossInfo.Count; i++)
                    {
                        int currectID = scrollList.SnappedItem.Index;
                        string wuxingDesc = string.Empty;
                        if (currectID == i)
                        {
                            var cardInfo = GameInfoHelp.GetOneCardInfo(GameDataMng.GameInfo.ActionbossInfo[i].id);
                            wuxingDesc = GameDataMng.GameInfo.ActionbossInfo[i].desc;
                            // Split the same way as in CreateUIs; the second line is taken as
                            // descs[1].
                            var descs = wuxingDesc.Split('，');
                            VisualBossHitObjs.Text = GameDataMng.GameInfo.ActionbossInfo[i].restraintDesc;
                            if (GameConfig.Language != LanguageType.EN)
                            {
                                VisualBossInfos.Text = descs[0];
                                VisualBossInfos1.Text = descs[1];
                            }
                            VisualBossBeHit.Text = string.Format(MLString.VisualBossWeak, cardInfo.Name);
                        }
                    }
                }
            }
            else
            {
                Debug.Log("error");
            }
        }
    }
}
