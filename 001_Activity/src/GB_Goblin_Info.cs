/*
 * Describes drawable cells and the animated sprites built from them. A GB_CELL_INFO holds a draw
 * type, the NG_TL/NG_BR pair used for nine-grid drawing, a size rect, a UV rect and frames that
 * name textures. Each frame starts with texId -1, and SrcRect resolves the first frame's texId
 * through GoblinRes. GB_Goblin_Info groups cells under a frame rate, and its copy constructor
 * deep-copies every cell and every frame, so edits to the copy do not reach the source arrays.
 */
using UnityEngine;
using System;

public enum GBE_DrawType
{
    Normal = 0,
    NineGrid = 1,
};

public enum GBE_ComCellId
{
    Cell_TextBG1 = 0,
    Cell_TextBG2 = 1,
};

public struct GB_CELL_ANIM_FRAME
{
    public int FrameId;
    public string TexName;
	public int texId;
	public Color Col;
    
	/// <summary>
	/// The frame id and the texture slot both start at -1 and the tint at white, so only the name
	/// is given.
	/// </summary>
	public GB_CELL_ANIM_FRAME(string texName)
		: this(-1, texName, Color.white)
    {
    }
    
	public GB_CELL_ANIM_FRAME(int frameId, string texName, Color col)
    {
		FrameId = frameId;
		TexName = texName;
		texId = -1;
		Col = col;

    }

    public GB_CELL_ANIM_FRAME(GB_CELL_ANIM_FRAME s)
    {
        FrameId = s.FrameId;
        TexName = s.TexName;
		texId = s.texId;
		Col = s.Col;
    }
}

public struct GB_CELL_INFO
{
    public GBE_DrawType DrawType;
    public GB_CELL_ANIM_FRAME[] AnimFrames;
    public Vector2 NG_TL;
    public Vector2 NG_BR;
    private Rect sizeRect;
    private Rect uvRect;

    public Rect srcSizeRect;
    public Rect srcUVRect;
    
    public GB_CELL_INFO(string texName)
        : this(texName, new Rect())
    {
    }

    public GB_CELL_INFO(string texName, Rect sizeRect)
		: this(texName, sizeRect, new Rect(-1, -1, 0, 0))
    {
    }
	public GB_CELL_INFO(string texName, Rect sizeRect, Rect uvRect)
		: this( GBE_DrawType.Normal, Vector2.zero, Vector2.zero, sizeRect, uvRect, new GB_CELL_ANIM_FRAME[] { new GB_CELL_ANIM_FRAME(texName) } )
    {
    }
    
	public GB_CELL_INFO(GBE_DrawType drawType, Vector2 ng_TL, Vector2 ng_BR, Rect sizeRect, Rect uvRect, GB_CELL_ANIM_FRAME[] anim )
    {
        DrawType = drawType;
        NG_TL = ng_TL;
        NG_BR = ng_BR;
		this.sizeRect = sizeRect;
        AnimFrames = anim;
		this.uvRect = uvRect;
        
        srcSizeRect = new Rect();
        srcUVRect = new Rect();
    }

    /// <summary>
    /// Frames are copied into a new array, but the src rects are reset to zero, so the copy reports
    /// its SizeRect and UVRect as sources until they are set again.
    /// </summary>
    public GB_CELL_INFO(GB_CELL_INFO s)
    {
        DrawType = s.DrawType;
        NG_TL = s.NG_TL;
        NG_BR = s.NG_BR;
        sizeRect = s.SizeRect;
		uvRect = s.UVRect;
        int n = s.AnimFrames.Length;
        AnimFrames = new GB_CELL_ANIM_FRAME[n];
        for (int i = 0; i < n; ++i)
        {
            AnimFrames[i] = new GB_CELL_ANIM_FRAME(s.AnimFrames[i]);
        }
        srcSizeRect = new Rect();
        srcUVRect = new Rect();
    }

    public Rect SizeRect
    {
        get { return sizeRect; }
        // Writing through the property also overwrites the source rect, whereas setSizeRect
        // changes only sizeRect; e.g. after SizeRect = A and then setSizeRect(B), SrcSizeRect
        // still returns A.
        set 
        {
            sizeRect = value;
            this.SrcSizeRect = sizeRect;
        }
    }
    public Rect UVRect
    {
        get { return uvRect; }
        set
        {
            uvRect = value;
            this.SrcUVRect = uvRect;
        }
    }
	public Rect SrcSizeRect
    {
        get {
			// An all-zero source counts as unset and is replaced by the current SizeRect, so
			// storing new Rect() does not stick: the next read brings back SizeRect.
			if( new Rect() == srcSizeRect )
				srcSizeRect = this.SizeRect;
			return srcSizeRect;
		}
        set { srcSizeRect = value; }
    }
	public Rect SrcUVRect
    {
        get { 
			if( new Rect() == srcUVRect )
				srcUVRect = uvRect;
			return srcUVRect;
			}
        set { srcUVRect = value; }
    }

	public Rect SrcRect
	{
		get
		{
            // Only the first frame's slot is looked up; a texId still at -1 takes GoblinRes's
            // out-of-range path, which logs and reads slot 0.
            if (AnimFrames != null && AnimFrames.Length > 0)
                return GoblinRes.Inst.GetTextureRectById(AnimFrames[0].texId);

            return new Rect();
        }
	}

	public void setSizeRect(Rect sizeRect)
	{
		this.sizeRect = sizeRect;
	}

	public void setUVRect(Rect uvRect)
	{
		this.uvRect = uvRect;
	}
}

public class GB_Goblin_Info
{
	public float FrameRate;
    public GB_CELL_INFO[] Cells;
    
    public GB_Goblin_Info(float frameRate, GB_CELL_INFO[] cells)
    {
        FrameRate = frameRate;
        Cells = cells;
    }

    public GB_Goblin_Info(GB_Goblin_Info s)
    {
        FrameRate = s.FrameRate;
        int n = s.Cells.Length;
        Cells = new GB_CELL_INFO[n];
        for (int i = 0; i < n; ++i)
        {
            Cells[i] = new GB_CELL_INFO(s.Cells[i]);
        }
    }
	
	/// <summary>
	/// Changes the cell texture of the GB.
	/// </summary>
	/// <param name="texture">Texture name.</param>
	public void SetCellTexture(string texture, int cellId = 0)
	{
        // Only the first frame's name changes and its texId is left as is. An out-of-range cellId,
        // or a cell with an empty frame array, is logged rather than thrown; other exceptions pass
        // through.
        try
        {
            Cells[cellId].AnimFrames[0].TexName = texture;
        }
        catch (IndexOutOfRangeException)
        {
            MyDebug.LogError("texture : " + texture + " cellId : " + cellId);
        }
	}
	public void SetCellColor(Color col, int cellId = 0)
	{
        try
        {
            Cells[cellId].AnimFrames[0].Col = col;
        }
        catch (IndexOutOfRangeException)
        {
            MyDebug.LogError("out of index :  cellId : " + cellId);
        }
	}
}
