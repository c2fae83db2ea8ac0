/*
 * Twenty-three shared static layouts, all built by the type initializer before the first read of
 * any gbd_comm field. Each is one GB_Goblin_Info whose cells sit in array order, from one cell up
 * to eight. Six of them are NineGrid cells that pass 16,16 for both Vector2 arguments; the rest
 * are Normal cells that pass Vector2.zero. Every cell holds one frame with the same texture path,
 * white Color(1,1,1,1) and a Rect from -64 to 64 on both axes, so the layouts differ only in draw
 * type and cell count.
 */
using UnityEngine;

/// <summary>
/// Cell layouts named by the callers. Placeholder art: every frame shows the blank texture
/// "gbd/blank" at 128x128 pixels.
/// </summary>
public class gbd_comm
{
    /// <summary>
    /// One Normal cell. Rect(-64,-64,128,128) puts x and y at -64 with width and height 128, so the
    /// cell is centred on the local origin.
    /// </summary>
    public static GB_Goblin_Info BarBg = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// The same single Normal cell as BarBg. The two are separate objects, so changing one leaves
    /// the other as it is.
    /// </summary>
    public static GB_Goblin_Info BarBorld = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// Two cells at indexes 0 and 1, with identical arguments; DaoJu below has the same shape.
    /// </summary>
    public static GB_Goblin_Info BattleCardItem = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// A single Normal cell whose frame passes 0 as its first argument, like every frame in this
    /// class.
    /// </summary>
    public static GB_Goblin_Info BtnNote = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// Four cells at indexes 0 to 3, all with the same arguments. CommonCard_B and CommonEquip
    /// below repeat this layout exactly but are distinct objects.
    /// </summary>
    public static GB_Goblin_Info CommonCard = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// The same four identical Normal cells as CommonCard, as a separate instance, so edits to one
    /// do not reach the other.
    /// </summary>
    public static GB_Goblin_Info CommonCard_B = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// Four cells again, at indexes 0 to 3. The cell count is the length of this array, so adding
    /// or removing an entry here changes how many cells the layout has.
    /// </summary>
    public static GB_Goblin_Info CommonEquip = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// Two identical Normal cells at indexes 0 and 1, like BattleCardItem.
    /// </summary>
    public static GB_Goblin_Info DaoJu = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// The first NineGrid layout in this class: a single cell with 16,16 for both Vector2 arguments
    /// instead of Vector2.zero.
    /// </summary>
    public static GB_Goblin_Info EmptyFrame = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(16,16), new Vector2(16,16), new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// One Normal cell over the 128 by 128 Rect that runs from -64 to 64.
    /// </summary>
    public static GB_Goblin_Info JDAutoBg = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// One Normal cell; JiangliKuang2 below has exactly the same arguments.
    /// </summary>
    public static GB_Goblin_Info JiangliKuang = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// A copy of JiangliKuang's single cell, held as a distinct object.
    /// </summary>
    public static GB_Goblin_Info JiangliKuang2 = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// One Normal cell with the shared blank frame.
    /// </summary>
    public static GB_Goblin_Info MessageBox = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// One Normal cell with the shared blank frame and a white Color(1,1,1,1) with alpha 1.
    /// </summary>
    public static GB_Goblin_Info QianDaoItem = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// One Normal cell, built like QianDaoItem.
    /// </summary>
    public static GB_Goblin_Info TempleShopKuang = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// NineGrid with 16,16 Vector2 arguments, the same arguments as EmptyFrame, TextBackCenter,
    /// TextBackLeft, TextBackRight and oneNote.
    /// </summary>
    public static GB_Goblin_Info TextBG1 = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(16,16), new Vector2(16,16), new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// Despite Center, Left and Right in the names, these three layouts take the same
    /// Rect(-64,-64,128,128) and the same 16,16 values, so nothing in their arguments sets them
    /// apart.
    /// </summary>
    public static GB_Goblin_Info TextBackCenter = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(16,16), new Vector2(16,16), new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// The same single NineGrid cell as TextBackCenter.
    /// </summary>
    public static GB_Goblin_Info TextBackLeft = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(16,16), new Vector2(16,16), new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// The same single NineGrid cell as TextBackCenter and TextBackLeft.
    /// </summary>
    public static GB_Goblin_Info TextBackRight = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(16,16), new Vector2(16,16), new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// Eight cells at indexes 0 to 7, the most in this class. All of them share one set of
    /// arguments, so the array length of eight is all that sets this layout apart from
    /// lv_kuang_0_pur with its six.
    /// </summary>
    public static GB_Goblin_Info lv_kuang_0 = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// Six cells at indexes 0 to 5, two fewer than lv_kuang_0 but otherwise built the same.
    /// </summary>
    public static GB_Goblin_Info lv_kuang_0_pur = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// One Normal cell, separate from oneNote below, which is NineGrid.
    /// </summary>
    public static GB_Goblin_Info note = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// The last NineGrid layout: one cell with 16,16 for both Vector2 arguments.
    /// </summary>
    public static GB_Goblin_Info oneNote = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(16,16), new Vector2(16,16), new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });
}
