/*
 * Static cell layouts for goblins, one field per name. Each field builds a GB_Goblin_Info holding
 * one cell with one frame, which draws the texture "gbd/blank" in opaque white over a 128 by 128
 * rect. Twelve layouts use the nine-grid draw type with two 16 by 16 Vector2 values. Five use the
 * Normal type with both values set to zero. The draw type and those values are the only things
 * that tell any two layouts apart.
 */
using UnityEngine;

/// <summary>
/// Cell layouts named by the callers. Placeholder art: every frame shows the blank texture
/// "gbd/blank" at 128x128 pixels.
/// </summary>
public class gbd_CommonBg
{
    /// <summary>
    /// The rect starts at -64,-64 and is 128 wide and high, so it spans -64 to 64 on both axes and
    /// is centred on the origin. With a single frame at index 0, the cell shows one still picture.
    /// </summary>
    public static GB_Goblin_Info BlueBox = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(16,16), new Vector2(16,16), new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// Every field calls new for its own info, cell and frame arrays. Identical layouts are
    /// therefore still distinct objects, and editing one leaves the others unchanged.
    /// </summary>
    public static GB_Goblin_Info EditBox = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(16,16), new Vector2(16,16), new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    public static GB_Goblin_Info GreenBg = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(16,16), new Vector2(16,16), new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    public static GB_Goblin_Info HighLightBorder = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(16,16), new Vector2(16,16), new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    public static GB_Goblin_Info ItemBG_Cyan = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(16,16), new Vector2(16,16), new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    public static GB_Goblin_Info ItemBG_Grey = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(16,16), new Vector2(16,16), new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    public static GB_Goblin_Info MsgBoxTextBg = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(16,16), new Vector2(16,16), new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// Its rect is 128 by 128 like the rest, whatever size the name gives.
    /// </summary>
    public static GB_Goblin_Info TextBg_59x508 = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(16,16), new Vector2(16,16), new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// First of the Normal layouts. It has the same rect, texture and colour as the nine-grid ones,
    /// but both Vector2 values are zero.
    /// </summary>
    public static GB_Goblin_Info UseItem = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// The leading 0 passed to GB_Goblin_Info is the same in every layout here.
    /// </summary>
    public static GB_Goblin_Info WallBg_Cyan = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(16,16), new Vector2(16,16), new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    public static GB_Goblin_Info WallBg_Green = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(16,16), new Vector2(16,16), new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// Static field initialisers run once, before a field is first read. Each read of a field
    /// therefore gets the same object, and changes to it are seen by every reader.
    /// </summary>
    public static GB_Goblin_Info XiaoTiShi = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// biaoti_bg, chose_BG and gonggongkuang_3 differ from XiaoTiShi in name only.
    /// </summary>
    public static GB_Goblin_Info biaoti_bg = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    public static GB_Goblin_Info chose_BG = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    public static GB_Goblin_Info gonggongkuang_3 = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    /// <summary>
    /// Back to nine-grid: the last two layouts share the settings of the first eight and of the two
    /// wall layouts.
    /// </summary>
    public static GB_Goblin_Info singleColor = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(16,16), new Vector2(16,16), new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });

    public static GB_Goblin_Info txt_bg1 = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(16,16), new Vector2(16,16), new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });
}
