/*
 * Static layout data for two goblins, each made of one nine-grid cell with a single white frame of
 * id 0 from a TaoFa texture, 632 units wide and centred on the origin.
 */
using UnityEngine;

public class gbd_CityFightUIInfo
{

    public static GB_Goblin_Info map_kuang = new GB_Goblin_Info(0,
    new GB_CELL_INFO[] {
	new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(52,52), new Vector2(53,53), new Rect(-316,-187,632,374), new Rect(0,0,119,116),
		new GB_CELL_ANIM_FRAME[]{  
			new GB_CELL_ANIM_FRAME(0,"TaoFa/map_kuang", new Color(1,1,1,1))}),});

    public static GB_Goblin_Info effect_kunag = new GB_Goblin_Info(0,    
	new GB_CELL_INFO[]{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(38,38), new Vector2(42,42), new Rect(-316,-50,632,100), new Rect(0,0,109,104), 
		new GB_CELL_ANIM_FRAME[]{  
			new GB_CELL_ANIM_FRAME(0,"TaoFa/effect_kuang", new Color(1,1,1,1))})  });
}
