/*
 * Builds preset nine-grid cells for the shared text backgrounds. The caller supplies only the
 * placement rect; the id fixes the NG_TL/NG_BR pair, the UV rect and the single frame's texture
 * name.
 */
using UnityEngine;

public class GBHelpler
{
    public static GB_CELL_INFO CreateCommCell(GBE_ComCellId id, Rect rect)
    {
        switch (id)
        {
            case GBE_ComCellId.Cell_TextBG1:
                return new GB_CELL_INFO(
                    GBE_DrawType.NineGrid, 
                    new Vector2(32f, 33f), 
                    new Vector2(33f, 34f), 
                    rect, 
                    new Rect(-1, -1, 0, 0),
                    new GB_CELL_ANIM_FRAME[] { new GB_CELL_ANIM_FRAME("txtbg") }
                    );
            case GBE_ComCellId.Cell_TextBG2:
                return new GB_CELL_INFO(
                    GBE_DrawType.NineGrid, 
                    new Vector2(16, 16),
                    new Vector2(16, 16),
                    rect,
                    new Rect(-1, -1, 0, 0),
                    new GB_CELL_ANIM_FRAME[] { new GB_CELL_ANIM_FRAME("txtbg2") }
                    );
            // An unknown id is logged and gives a default cell with a null AnimFrames, so SrcRect
            // returns an empty rect for it.
            default:
                Debug.LogError("illegal GBE_ComCellId!");
                return new GB_CELL_INFO();
        }
    }
}
