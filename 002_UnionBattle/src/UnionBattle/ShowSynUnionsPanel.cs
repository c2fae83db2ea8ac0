/*
 * Lists union battle pairings as a slide-in scroll list on a black full-screen backdrop, with one
 * SynItem per UnionBattleInfo in the dictionary given to Init. The isCheck flag from Init sets the
 * mode. In check mode each item's button calls Common.ViewHistory and the item marks the leading
 * side. Otherwise the button calls Common.RefleshBattleInfo for that enemy. Each SynItem finds its
 * panel among its ancestors, caches it, and reads IsCheck when building and when filling its
 * controls.
 */
using UnityEngine;
using System.Collections.Generic;
namespace UnionBattle
{
    public class ShowSynUnionsPanel : PageBase
    {
        private Dictionary<int, UnionBattleInfo> infos;
        private bool isCheck = false;
        private UIScrollEffectList enemyList;       
        public ShowSynUnionsPanel()
        {

        }

        public override string BG_Name
        {
            get { return "QiangHua/bg"; }
        }

        public bool IsCheck { get { return isCheck; } }

        /// <summary>
        /// Must run before Start, which iterates infos; isCheck defaults to false, the
        /// RefleshBattleInfo mode.
        /// </summary>
        public void Init(Dictionary<int, UnionBattleInfo> infos, bool isCheck = false)
        {
            this.infos = infos;
            this.isCheck = isCheck;
        }

        public override void Start()
        {
            base.Start();
            ComUICtrl.CreatBlackBgFullScreen(base.gameObject, new Vector3(0, 0, 1));
           enemyList= this.CreateScrollEffectList<UIScrollEffectList>(90, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "EnemyList", 133.3f, false, 0.5f);
            // Items are added in the dictionary's enumeration order, and the slide-in starts only
            // after all of them are added.
            foreach (var item in infos)
            {
                this.addItem(item.Value);
            }
            this.enemyList.MoveFromRight(0.1f,0.5f);
        }
        
        /// <summary>
        /// The item is added to the list before it is filled, since FillUIs reads the controls made
        /// in CreateUIs and the panel found through Parent.
        /// </summary>
        private void addItem(UnionBattleInfo battleInfo)
        {
            SynItem item = ComUICtrl.CreateComponent<SynItem>(null, Vector3.zero);
            enemyList.AddItem(item);
            item.FillUIs(battleInfo);
        }

        /// <summary>
        /// Draws a two-color bar at pos, split by percent (0 to 1). The cyan part keeps that
        /// fraction of the source width and the green part keeps the rest, shifted right by the
        /// cyan width. With 0.3, cyan covers 30% and green covers 70%, starting 30% of the way
        /// along.
        /// </summary>
        private void addBar(Transform parent, Vector3 pos, float percent)
        {
            var bgL = Goblin.CreateSimple(parent, pos, "ListSource/ListBgCyan");
            var bgR = Goblin.CreateSimple(parent, pos, "ListSource/ListBgGreen");

            var leftSrcRect = bgL.GetCellSrcRect(0);
            var rectL = new Rect(leftSrcRect);
            rectL.width *= percent;
            bgL.SetCellUVRect(rectL, 0);
            var rectR = new Rect(leftSrcRect);
            rectR.width *= (1f - percent);
            bgR.SetCellUVRect(rectR, 0);

            bgR.transform.localPosition = pos + new Vector3(leftSrcRect.width * percent / UIManager.ScreenPos2LocalPos, 0, 0);
        }
    }

    public class SynItem : IUIListEffectItem
    {
        private Goblin gbBg;
        private SpriteText myName;
        private SpriteText enemyName;
        private CompareBar compareBar;
        private UnionBattleInfo battleInfo;
        private Goblin winFlag;
        private ShowSynUnionsPanel parent;

        public SynItem()
        {

        }

        /// <summary>
        /// Found on first read by walking up from this item, then cached, so the item must already
        /// sit under a ShowSynUnionsPanel at that point.
        /// </summary>
        private ShowSynUnionsPanel Parent
        {
            get
            {
                return parent ?? (parent = PageBase.GetParent<ShowSynUnionsPanel>(gameObject));
            }
        }

        public override void Start2()
        {
            base.Start2();
            gbBg = Goblin.Create(transform, "GbBg", Vector3.zero, gbd_Union.vsBg);
            CreateUIs(gbBg.gameObject);
        }

        protected override void CreateUIs(GameObject parent)
        {
            myName = ComUICtrl.CreatText(parent.gameObject, new Vector3(-42, 12, -1), "MyName", string.Empty, Color.white, FontSize.TITLE, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
            enemyName = ComUICtrl.CreatText(parent.gameObject, new Vector3(42, 12, -1), "EnemyName", string.Empty, Color.white, FontSize.TITLE, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
            winFlag = Goblin.CreateSimple(parent.transform, new Vector3(0, 0, -1), "Union/Battle/txt_win");
            winFlag.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
            // The win flag starts fully transparent; FillUIs makes it visible only in check mode
            // and only when one side leads.
            winFlag.SetCellColor(Color.clear);

            Goblin.CreateSimple(parent.transform, new Vector3(0, 12, -1), "Union/Battle/txt_vs");
            compareBar = Common.CreateCompareBar(parent.transform, new Vector3(0, -5.5f, -1), 0, 0);

            if (Parent.IsCheck)
            {
                ComUICtrl.CreateTexButton(parent.gameObject, new Vector3(0, -17.5f, -1), delegate()
                {
                    Common.ViewHistory(battleInfo.EnemyID);
                }, MLString.CHA_KAN, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f);
            }
            else
            {
                ComUICtrl.CreateTexButton(parent.gameObject, new Vector3(0, -17.5f, -1), delegate()
                {
                    Common.RefleshBattleInfo(battleInfo.EnemyID);
                }, MLString.UnionBattle_CanZhan, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f);
            }
        }

        /// <summary>
        /// Compares net points (victory points minus minus points) for both sides. In check mode
        /// the flag moves over the leading side: mine at 120 − 20 = 100 against the enemy's 90 − 0
        /// = 90 puts it on the left. On a tie it stays transparent. The compare bar always gets
        /// both net values.
        /// </summary>
        public override bool FillUIs(object obj)
        {
            battleInfo = (UnionBattleInfo)obj;
            // The names carry color tags so the two unions are drawn in different colors.
            myName.Text = "[#F66525]" + battleInfo.MyUnionName;
            enemyName.Text = "[#5FCEFC]" + battleInfo.EnemyUnionName;
            int myPoint = battleInfo.MyVictoryPoint - battleInfo.MyMinusPoint;
            int enemyPoint = battleInfo.EnemyVictoryPoint - battleInfo.EnemyMinusPoint;
            if (Parent.IsCheck)
            {
                if (myPoint > enemyPoint)
                {
                    winFlag.transform.localPosition = new Vector3(-17.42043f, 11.97653f, -1f);
                    winFlag.SetCellColor(Color.white);
                }
                else if (myPoint < enemyPoint)
                {
                    winFlag.transform.localPosition = new Vector3(17.42043f, 11.97653f, -1f);
                    winFlag.SetCellColor(Color.white);
                }
            }

            compareBar.Init(myPoint, enemyPoint);
            return true;
        }

        /// <summary>
        /// The list's movement effect moves the background, which carries every control of the
        /// item.
        /// </summary>
        protected override GameObject MoveObj
        {
            get
            {
                return gbBg.gameObject;
            }
        }
    }

    
}
