using UnityEngine;

/// <summary>
/// Cell layouts named by the callers. Placeholder art: every frame shows the blank texture
/// "gbd/blank" at 128x128 pixels.
/// </summary>
public class gbd_HuoDong
{
    public static GB_Goblin_Info BlackLace = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(16,16), new Vector2(16,16), new Rect(-64,-64,128,128), new Rect(-1,-1,0,0),
		new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME(0,"gbd/blank", new Color(1,1,1,1))}),
    });
}
