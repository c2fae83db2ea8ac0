using UnityEngine;

/// <summary>
/// A 2D picture made of the cells of a GB_Goblin_Info. Each cell shows one of its animation
/// frames; the frames step at the info's FrameRate. Textures come from GoblinRes by name and are
/// released when the goblin is destroyed. Sizes are in pixels; 0.20833333 turns them into local units.
/// Nothing is drawn: the mesh holds a quad per cell, and the material the texture and the colour
/// that cell 0 shows.
/// </summary>
public class Goblin : MonoBehaviour
{
    enum DrawMode { Common, Gray, Black }

    GB_Goblin_Info m_GBInfo;
    int[] curFrames;
    DrawMode drawMode = DrawMode.Common;
    string shaderName;
    float fadeInTime = 0.5f;
    float fadeTimer;
    float animTimer;

    /// <summary>
    /// The goblin's own copy of the info it was made from; changing it leaves the source as it is.
    /// </summary>
    public GB_Goblin_Info M_GBInfo
    {
        get { return m_GBInfo; }
    }

    public Rect SizeRect
    {
        get { return m_GBInfo.Cells[0].SizeRect; }
    }

    // Clipping state, kept as set: nothing is drawn, so nothing is clipped.
    public bool IgnoreClipping = true;
    public Rect3D ClippingRect;

    public static Goblin Create(Transform parent, string name, Vector3 pos, GB_Goblin_Info info)
    {
        GameObject go = new GameObject(name ?? "Goblin");
        go.transform.parent = parent;
        go.transform.localPosition = pos;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        go.AddComponent<MeshFilter>();
        go.AddComponent<MeshRenderer>();
        Goblin gb = go.AddComponent<NormalGoblin>();
        gb.SetInfo(new GB_Goblin_Info(info));
        return gb;
    }

    /// <summary>
    /// One cell showing texName, sized to uvRect (the part of the texture shown) or, without it, to
    /// the whole texture, and placed around pos by anchor.
    /// </summary>
    public static Goblin CreateSimple(Transform parent, Vector3 pos, string texName, Rect? uvRect = null, GBE_Anchor? anchor = null)
    {
        GB_CELL_INFO cell = new GB_CELL_INFO(texName, new Rect(), uvRect ?? new Rect(-1, -1, 0, 0));
        Goblin gb = Create(parent, texName, pos, new GB_Goblin_Info(0, new GB_CELL_INFO[] { cell }));
        GoblinRes.OneTexInfo ti = GoblinRes.Inst.TexInfoArray[gb.m_GBInfo.Cells[0].AnimFrames[0].texId];
        Rect size = uvRect ?? new Rect(0, 0, ti.w, ti.h);
        gb.SetCellSize(anchor ?? GBE_Anchor.MiddleCenter, size.width, size.height);
        return gb;
    }

    /// <summary>
    /// A bar cropped from the left of texName: rect is both the part shown and the size.
    /// </summary>
    public static Goblin CreateSimple(Transform parent, Vector3 pos, Rect rect, string texName)
    {
        return CreateSimple(parent, pos, texName, rect, GBE_Anchor.MiddleLeft);
    }

    public static Goblin CreateSimple(Transform parent, Vector3 pos, GB_Goblin_Info info)
    {
        return Create(parent, null, pos, info);
    }

    /// <summary>
    /// The info's cells cropped from the left: rect is both the part shown and the size.
    /// </summary>
    public static Goblin CreateSimple(Transform parent, Vector3 pos, Rect rect, GB_Goblin_Info info)
    {
        Goblin gb = Create(parent, null, pos, info);
        for (int i = 0; i < gb.m_GBInfo.Cells.Length; i++)
        {
            gb.m_GBInfo.Cells[i].UVRect = rect;
        }
        gb.SetCellSize(GBE_Anchor.MiddleLeft, rect.width, rect.height);
        return gb;
    }

    /// <summary>
    /// The info's cells stretched to the size of sizeRect and placed around the origin by anchor.
    /// </summary>
    public static Goblin CreateSimple(Transform parent, GB_Goblin_Info info, Rect sizeRect, string name = null, GBE_Anchor? anchor = null)
    {
        Goblin gb = Create(parent, name, Vector3.zero, info);
        gb.SetCellSize(anchor ?? GBE_Anchor.MiddleCenter, sizeRect.width, sizeRect.height);
        return gb;
    }

    void SetInfo(GB_Goblin_Info info)
    {
        m_GBInfo = info;
        curFrames = new int[info.Cells.Length];
        for (int i = 0; i < info.Cells.Length; i++)
        {
            GB_CELL_ANIM_FRAME[] frames = info.Cells[i].AnimFrames;
            for (int j = 0; j < frames.Length; j++)
            {
                frames[j].texId = GoblinRes.Inst.CreateTexture(frames[j].TexName);
            }
        }
        fadeTimer = 0;
        BuildMesh();
        RefreshMaterial();
    }

    void BuildMesh()
    {
        const float k = 0.20833333f;
        Vector3[] v = new Vector3[m_GBInfo.Cells.Length * 4];
        for (int i = 0; i < m_GBInfo.Cells.Length; i++)
        {
            Rect r = m_GBInfo.Cells[i].SizeRect;
            v[i * 4] = new Vector3(r.xMin * k, r.yMax * k);
            v[i * 4 + 1] = new Vector3(r.xMin * k, r.yMin * k);
            v[i * 4 + 2] = new Vector3(r.xMax * k, r.yMax * k);
            v[i * 4 + 3] = new Vector3(r.xMax * k, r.yMin * k);
        }
        GetComponent<MeshFilter>().mesh.vertices = v;
    }

    /// <summary>
    /// Cell 0's shown frame: its texture, and its colour faded in, greyed or blackened.
    /// </summary>
    void RefreshMaterial()
    {
        if (m_GBInfo.Cells.Length == 0)
            return;
        GB_CELL_ANIM_FRAME f = m_GBInfo.Cells[0].AnimFrames[curFrames[0]];
        Color c = f.Col;
        if (drawMode == DrawMode.Gray)
        {
            float g = c.r * 0.299f + c.g * 0.587f + c.b * 0.114f;
            c = new Color(g, g, g, c.a);
        }
        else if (drawMode == DrawMode.Black)
        {
            c = new Color(0, 0, 0, c.a);
        }
        c.a *= fadeInTime > 0 ? Mathf.Clamp01(fadeTimer / fadeInTime) : 1f;
        Material m = renderer.material;
        m.mainTexture = GoblinRes.Inst.GetTextureById(f.texId);
        m.color = c;
        if (shaderName != null)
            m.shader = Shader.Find(shaderName);
    }

    void SetCellSize(GBE_Anchor anchor, float w, float h)
    {
        float x = -w / 2, y = -h / 2;
        if (anchor == GBE_Anchor.UpperLeft || anchor == GBE_Anchor.MiddleLeft || anchor == GBE_Anchor.LowerLeft)
            x = 0;
        else if (anchor == GBE_Anchor.UpperRight || anchor == GBE_Anchor.MiddleRight || anchor == GBE_Anchor.LowerRight)
            x = -w;
        if (anchor == GBE_Anchor.UpperLeft || anchor == GBE_Anchor.UpperCenter || anchor == GBE_Anchor.UpperRight)
            y = -h;
        else if (anchor == GBE_Anchor.LowerLeft || anchor == GBE_Anchor.LowerCenter || anchor == GBE_Anchor.LowerRight)
            y = 0;
        for (int i = 0; i < m_GBInfo.Cells.Length; i++)
        {
            m_GBInfo.Cells[i].SizeRect = new Rect(x, y, w, h);
        }
        BuildMesh();
    }

    /// <summary>
    /// Puts texName in the given frame of the cell and shows that frame. A new texture fades in
    /// over fadeInTime.
    /// </summary>
    public void SetCellTexture(string texName, int cellId = 0, int frameId = 0, float fadeInTime = 0.5f)
    {
        GB_CELL_ANIM_FRAME[] frames = m_GBInfo.Cells[cellId].AnimFrames;
        int oldId = frames[frameId].texId;
        if (frames[frameId].TexName != texName)
        {
            this.fadeInTime = fadeInTime;
            fadeTimer = 0;
        }
        frames[frameId].TexName = texName;
        frames[frameId].texId = GoblinRes.Inst.CreateTexture(texName);
        if (oldId > 0)
        {
            GoblinRes.Inst.ReleaseTexture(oldId);
        }
        curFrames[cellId] = frameId;
        RefreshMaterial();
    }

    public void SetCellColor(Color col, int cellId = 0, int frameId = 0)
    {
        m_GBInfo.Cells[cellId].AnimFrames[frameId].Col = col;
        RefreshMaterial();
    }

    public void SetCellUVRect(Rect uvRect, int cellId = 0)
    {
        m_GBInfo.Cells[cellId].UVRect = uvRect;
    }

    /// <summary>
    /// The rect of the texture that the cell's first frame shows, in pixels.
    /// </summary>
    public Rect GetCellSrcRect(int cellId = 0)
    {
        return m_GBInfo.Cells[cellId].SrcRect;
    }

    /// <summary>
    /// Fades the goblin in from clear over time seconds, starting now; 0 shows it at once.
    /// </summary>
    public void SetFadeInTime(float time)
    {
        fadeInTime = time;
        fadeTimer = 0;
        RefreshMaterial();
    }

    public void SetGray()
    {
        drawMode = DrawMode.Gray;
        RefreshMaterial();
    }

    public void SetBlack()
    {
        drawMode = DrawMode.Black;
        RefreshMaterial();
    }

    public void SetCommon()
    {
        drawMode = DrawMode.Common;
        RefreshMaterial();
    }

    public void setShader(string shaderName)
    {
        this.shaderName = shaderName;
        RefreshMaterial();
    }

    void Update()
    {
        if (m_GBInfo == null)
            return;
        fadeTimer += Time.deltaTime;
        if (m_GBInfo.FrameRate > 0)
        {
            animTimer += Time.deltaTime;
            int step = (int)(animTimer * m_GBInfo.FrameRate);
            for (int i = 0; i < m_GBInfo.Cells.Length; i++)
            {
                int n = m_GBInfo.Cells[i].AnimFrames.Length;
                if (n > 1)
                    curFrames[i] = step % n;
            }
        }
        RefreshMaterial();
    }

    void OnDestroy()
    {
        if (m_GBInfo == null)
            return;
        foreach (GB_CELL_INFO cell in m_GBInfo.Cells)
        {
            foreach (GB_CELL_ANIM_FRAME f in cell.AnimFrames)
            {
                if (f.texId > 0)
                    GoblinRes.Inst.ReleaseTexture(f.texId);
            }
        }
    }
}
