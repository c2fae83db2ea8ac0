/*
 * Shows one row of the enemy union page: the union name, a hate bar made of six dividers and an
 * addition percentage. Rows are reused across pages. FillUIs starts the item itself if needed, and
 * a null EnemyInfo blanks the row. The list-effect hooks call back into the parent UnionEnemyPage
 * to refill rows and re-enable the arrow buttons after a page slide.
 */
using UnityEngine;

namespace UnionBattle
{
    public class UnionEnemyItem : IUIListEffectItem
    {
        public class EnemyInfo
        {
            public string Name;
            public int HateLevel;
            public int Addition;
        }

        /// <summary>
        /// Cached on the first read of Parent, which finds the page by searching upward from this
        /// object with PageBase.GetParent.
        /// </summary>
        private UnionEnemyPage _parent;

        private Goblin _gbBg;

        private SpriteText _enemyName;

        private SpriteText _addEffect;

        /// <summary>
        /// The six segments of the hate bar, each worth five hate points.
        /// </summary>
        private ColorDivider[] _dividers = new ColorDivider[6];

        private UnionEnemyPage Parent
        {
            get
            {
                UnionEnemyPage result;
                if ((result = this._parent) == null)
                {
                    result = (this._parent = PageBase.GetParent<UnionEnemyPage>(base.gameObject));
                }
                return result;
            }
        }

        public override void Start2()
        {
            base.Start2();
            this._gbBg = Goblin.CreateSimple(base.transform, gbd_Union.EnemyCell, new Rect(0f, 0f, 640f, 50f), "GbBg", new GBE_Anchor?(GBE_Anchor.MiddleCenter));
            this._gbBg.transform.localPosition = Vector3.zero;
            this._gbBg.SetCellColor(new Color(1f, 1f, 1f, 0.7f), 0, 0);
            this.CreateUIs(this._gbBg.gameObject);
        }

        private bool FillUIs(UnionEnemyItem.EnemyInfo enemyInfo)
        {
            // FillUIs can run before the item has started, so Start is forced here to build the UI
            // it writes to.
            if (!this.m_started)
            {
                this.Start();
            }
            // Alternates two background textures by index parity. Mathf.Abs keeps negative indices
            // in the same pattern.
            this._gbBg.SetCellTexture((Mathf.Abs(this.index) % 2 == 0) ? "Union/Transport/itemBg_0" : "Union/Transport/itemBg_1", 0, 0, 0.5f);
            if (enemyInfo == null)
            {
                // An empty slot keeps its row: the texts are blanked and the dividers are made
                // transparent.
                this._enemyName.Text = string.Empty;
                this._addEffect.Text = string.Empty;
                for (int i = 0; i < this._dividers.Length; i++)
                {
                    ColorDivider colorDivider = this._dividers[i];
                    colorDivider.SetColor(Color.clear);
                }
            }
            else
            {
                this._enemyName.Text = enemyInfo.Name;
                // The entry whose name matches the page's opponent is shown in red.
                this._enemyName.SetColor((!this.Parent.IsOpponent(enemyInfo)) ? Color.white : Color.red);
                this._addEffect.Text = string.Format("+{0}%", enemyInfo.Addition);
                this._addEffect.SetColor(this.GetEffectColor(enemyInfo.Addition));
                // HateLevel / 5 gives the number of full segments, and the remainder fills the
                // next one. HateLevel 12 gives two full dividers, the third at (12 - 10) / 5 = 0.4
                // and the rest empty. From 30 up, all six are full.
                int num = enemyInfo.HateLevel / 5;
                float num2 = (enemyInfo.HateLevel - num * 5) / 5f;
                for (int j = 0; j < this._dividers.Length; j++)
                {
                    ColorDivider colorDivider2 = this._dividers[j];
                    if (j < num)
                    {
                        colorDivider2.SetLine(1f);
                    }
                    else if (j == num)
                    {
                        colorDivider2.SetLine(num2);
                    }
                    else
                    {
                        colorDivider2.SetLine(0f);
                    }
                    colorDivider2.SetColor(Color.white);
                }
            }
            return true;
        }

        /// <summary>
        /// Colors go in bands of ten: under 10 white, 10–19 green, 20–29 blue, 30–39 magenta, 40–49
        /// yellow, 50 or more red.
        /// </summary>
        private Color GetEffectColor(int addition)
        {
            if (addition < 10)
            {
                return Color.white;
            }
            if (addition < 20)
            {
                return Color.green;
            }
            if (addition < 30)
            {
                return Color.blue;
            }
            if (addition < 40)
            {
                return Color.magenta;
            }
            if (addition < 50)
            {
                return Color.yellow;
            }
            return Color.red;
        }

        protected override void CreateUIs(GameObject parent)
        {
            this._enemyName = ComUICtrl.CreatText(parent, new Vector3(-64f, 0f, -1f), "EnemyName", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 45f, 0f, true);
            this._enemyName.multiline = false;
            this._addEffect = ComUICtrl.CreatText(parent, new Vector3(55f, 0f, -1f), "AddEffect", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f, 0f, true);
            float num = -9.5f;
            float num2 = 6f;
            // Dividers sit 6 units apart starting at x = -9.5, so the sixth is at 20.5.
            for (int i = 0; i < this._dividers.Length; i++)
            {
                this._dividers[i] = ComUICtrl.CreateComponent<ColorDivider>(parent.transform, new Vector3(num + num2 * (float)i, 0f, -1f));
                this._dividers[i].Init("comm/star3");
            }
        }

        public override bool FillUIs(object obj)
        {
            return this.FillUIs((UnionEnemyItem.EnemyInfo)obj);
        }

        protected override GameObject MoveObj
        {
            get
            {
                return this._gbBg.gameObject;
            }
        }

        /// <summary>
        /// The parent refills every row from its current page index, the list scrolls back to the
        /// top and slides in from the right. ToRightReset does the same but slides in from the
        /// left.
        /// </summary>
        protected override void ToLeftReset(UIScrollEffectList list)
        {
            this.Parent.ResetItems();
            list.ScrollListTo(0f);
            list.MoveFromRight(0.1f, 0f);
        }

        protected override void ToRightReset(UIScrollEffectList list)
        {
            this.Parent.ResetItems();
            list.ScrollListTo(0f);
            list.MoveFromLeft(0.1f, 0f);
        }

        /// <summary>
        /// Clears the move type, then lets the parent decide which arrows are enabled for the
        /// current page.
        /// </summary>
        protected override void Reset(UIScrollEffectList list)
        {
            list.MoveType = UIScrollEffectList.MOVE_TYPE.None;
            this.Parent.CheckBtnEnable();
        }
    }
}
