/*
 * Keeps a fixed table of 512 texture slots addressed by integer id, with reference counts, a
 * name-to-slot map and a running byte estimate of loaded texture memory. Callers get an id from
 * CreateTexture, which reuses a slot by name or loads a new texture, read it through the
 * GetTexture*ById methods and hand it back with ReleaseTexture. Slot 0 holds a transparent
 * placeholder that is returned when a lookup or a load fails. When slots run out, CleanSlots asks
 * a registered callback to count the textures in use under two scene objects and force-releases
 * slots that none of them hold. Native zlib wrappers grow their output buffer until the stream
 * ends.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

public class GoblinRes
{
    public int VramUsed
    {
        get { return texMemUsed; }
    }

    /// <summary>
    /// Lazily creates the single instance, and only then fills the bits-per-pixel table.
    /// </summary>
    public static GoblinRes Inst
    {
        get
        {
            if (s_Inst == null)
            {
                s_Inst = new GoblinRes();
                // 4*4  空的图
                Texture2D tt = new Texture2D(4, 4, TextureFormat.ARGB32, false);
                Color[] c = tt.GetPixels();
                for (int i = 0; i < c.Length; i++)
                {
                    c[i] = Color.clear;
                }

                tt.SetPixels(c);
                s_Inst.TexInfoArray[0].tex = tt;
                s_Inst.TexInfoArray[0].texName = "NULL_IMG";
                // 20000 fits the short counter (max 32767); being above zero keeps slot 0 out of
                // CreateTexture's free-slot search.
                s_Inst.TexInfoArray[0].refCnt = 20000;		// 保持常驻
                s_Inst.TexInfoArray[0].bAssetTex = false;

                // Indexed by TextureFormat value; formats not listed keep 0 bits and count as 0
                // bytes.
                sTxtFmtBppTbl = new byte[48];
                sTxtFmtBppTbl[(int)TextureFormat.Alpha8] = 8;
                sTxtFmtBppTbl[(int)TextureFormat.ARGB4444] = 16;
                sTxtFmtBppTbl[(int)TextureFormat.RGB24] = 24;
                sTxtFmtBppTbl[(int)TextureFormat.RGBA32] = 32;
                sTxtFmtBppTbl[(int)TextureFormat.ARGB32] = 32;
                sTxtFmtBppTbl[(int)TextureFormat.RGB565] = 16;
                sTxtFmtBppTbl[(int)TextureFormat.DXT1] = 4;
                sTxtFmtBppTbl[(int)TextureFormat.DXT5] = 8;
                sTxtFmtBppTbl[(int)TextureFormat.PVRTC_RGB2] = 2;
                sTxtFmtBppTbl[(int)TextureFormat.PVRTC_RGBA2] = 2;
                sTxtFmtBppTbl[(int)TextureFormat.PVRTC_RGB4] = 4;
                sTxtFmtBppTbl[(int)TextureFormat.PVRTC_RGBA4] = 4;
                sTxtFmtBppTbl[(int)TextureFormat.ETC_RGB4] = 4;
                sTxtFmtBppTbl[(int)TextureFormat.ATC_RGB4] = 4;
                sTxtFmtBppTbl[(int)TextureFormat.ATC_RGBA8] = 8;
                sTxtFmtBppTbl[(int)TextureFormat.BGRA32] = 32;
                sTxtFmtBppTbl[(int)TextureFormat.ATF_RGB_DXT1] = 4;
                sTxtFmtBppTbl[(int)TextureFormat.ATF_RGBA_JPG] = 32;
                sTxtFmtBppTbl[(int)TextureFormat.ATF_RGB_JPG] = 24;
            }
            return s_Inst;
        }
    }

    public OneTexInfo[] TexInfoArray
    {
        get { return texInfoArray; }
    }

    public void SetCheckGameObjects(CheckGameObjects checkGameObjects)
    {
        this.checkGameObjects = checkGameObjects;
    }

    public Texture2D GetTextureById(int texId)
    {
        // Out-of-range ids, including the -1 that new animation frames carry, log a warning and
        // get the slot-0 placeholder instead of null.
        if (texId < 0 || texId >= kMaxGBTexNum)
        {
            Debug.LogWarning("Return Null Tex in GetTextureById " + texId);
            return TexInfoArray[0].tex;
        }

        return TexInfoArray[texId].tex;
    }

    public string GetTextureNameById(int texId)
    {
        if (texId < 0 || texId >= kMaxGBTexNum)
        {
            Debug.LogWarning("Return Null Tex in GetTextureNameById " + texId);
            return TexInfoArray[0].texName;
        }

        return TexInfoArray[texId].texName;
    }

    public Rect GetTextureRectById(int texId)
    {
        if (texId < 0 || texId >= kMaxGBTexNum)
        {
            Debug.LogWarning("Return Null Tex in GetTextureRectById " + texId);
            texId = 0;
        }

        OneTexInfo ti = TexInfoArray[texId];
        return new Rect(ti.x, ti.y, ti.w, ti.h);
    }

    private void ReleaseTexture(ref OneTexInfo ti)
    {
        // Only the drop to zero frees anything: refCnt 2 becomes 1 and the texture stays, while
        // refCnt 1 becomes 0 and clears the memory estimate, texture, map entry and name, so the
        // slot can be found free again.
        if (ti.refCnt > 0)
        {
            ti.refCnt -= 1;
            if (ti.refCnt <= 0)
            {
                // release
                texMemUsed -= GetTexMemUse(ti.tex);

                // Resources textures are only unreferenced here; externally loaded or byte-decoded
                // ones are released through LPK_Manager and destroyed.
                if (ti.bAssetTex)
                {
                    // resources都要缓存住，而且没有unload..
                }
                else
                {
                    LPK_Manager.LPK_ReleaseExtTexture(ti.tex.GetNativeTexturePtr().ToInt32());
                    UnityEngine.Object.Destroy(ti.tex);
                }

                ti.tex = null;
                texMap.Remove(ti.texName);
                ti.texName = null;
                ti.refCnt = 0;
            }
        }
        else
        {
            Debug.LogWarning("Release ref = 0 image!!" + ti.texName);
        }
    }

    public void ReleaseTexture(int texId)
    {
        // Rejects id 0 as well as out-of-range ids, so the placeholder is never released through
        // this path.
        if (texId <= 0 || texId >= kMaxGBTexNum)
        {
            Debug.LogWarning("Release Error image!!" + texId);
            return;
        }
        ReleaseTexture(ref TexInfoArray[texId]);
    }

    public int CreateTexture(string texName, bool bWarning = true)
    {
        // A name already in texMap just gains a reference and returns the same slot, so every
        // CreateTexture call needs one matching ReleaseTexture.
        int texId = 0;
        if (texMap.TryGetValue(texName, out texId))
        {
            if (!texName.Equals(TexInfoArray[texId].texName))
            {
                Debug.LogError("Create Texture Name doesn't match");
            }
            TexInfoArray[texId].refCnt++;
            if (showCleanSlotsLog && TexInfoArray[texId].texName == "Union/bg_item")
                MyDebug.Log("texName = " + texName + ", texId = " + texId + ", ref = " + TexInfoArray[texId].refCnt);
            return texId;
        }

        // The first slot with neither references nor a texture is free; slot 0 never qualifies
        // because of its permanent count.
        texId = 0;
        while (texId < kMaxGBTexNum && (TexInfoArray[texId].refCnt > 0 || TexInfoArray[texId].tex != null))
            texId++;

        // With all 512 slots taken, CleanSlots frees slots no scene object uses, but this call
        // still returns the placeholder id 0; only a later call can take a freed slot.
        if (texId >= kMaxGBTexNum)
        {
            MyDebug.LogError("GoblinRes: no more slot");
            CleanSlots();

            return 0;
        }

        Texture2D tt = null;

        short w = 0, h = 0;

        // LPK...
        tt = LPK_Manager.TryLoadExtTex(texName, ref w, ref h);
        if (tt != null)
        {
            TexInfoArray[texId].bAssetTex = false;
        }
        else
        {
            // 先找asset
            UnityEngine.Object res = Resources.Load("gbres/" + texName);
            if (res is Texture2D)
            {
                tt = (Texture2D)res;
                TexInfoArray[texId].bAssetTex = true;
            }
            else if (res is TextAsset)
            {
                TextAsset bytesFile = (TextAsset)res;
                if (tt == null || !(tt is Texture2D))
                {
                    tt = new Texture2D(4, 4, TextureFormat.ARGB32, false);
                }
                // A decode failure destroys the temporary texture and returns 0, leaving the slot
                // free.
                if (!tt.LoadImage(bytesFile.bytes))
                {
                    UnityEngine.Object.Destroy(tt);
                    // 保证不返回空
                    Debug.LogError("return null image, Fail LoadImage " + texName);
                    return 0;
                }
                TexInfoArray[texId].bAssetTex = false;
            }
            else
            {
                if (bWarning)
                    Debug.LogError("return null image, Can't find tex " + texName);
                return 0;
            }
            // Size is read from the texture and narrowed to short, whose range ends at 32767.
            w = (short)tt.width;
            h = (short)tt.height;
        }

        tt.filterMode = FilterMode.Bilinear;
        tt.wrapMode = TextureWrapMode.Clamp;

        // Bookkeeping is written only once a texture is in hand, so every failure path above
        // leaves texMap and the slot's count, name and texture unchanged.
        texMap.Add(texName, texId);
        TexInfoArray[texId].refCnt = 1;
        TexInfoArray[texId].texName = texName;
        TexInfoArray[texId].tex = tt;
        TexInfoArray[texId].w = w;
        TexInfoArray[texId].h = h;
        // ReleaseTexture subtracts this same estimate when the count reaches zero.
        texMemUsed += GetTexMemUse(tt);
        if (showCleanSlotsLog && TexInfoArray[texId].texName == "Union/bg_item")
            MyDebug.Log("texName = " + texName + ", texId = " + texId + ", ref = " + TexInfoArray[texId].refCnt);
        return texId;
    }

    public void CleanSlots()
    {
        StringBuilder sb = new StringBuilder();
        if (showCleanSlotsLog)
        {
            sb.AppendLine("GoblinRes: Clean up");
            DumpDebugInfo(sb);
        }

        // Without a registered callback nothing can be checked, so no slot is released.
        if (checkGameObjects == null)
        {
            sb.AppendLine("no checkGameObjects");
            MyDebug.Log(sb);

            return;
        }

        // The callback fills this array, by slot id, with the counts and names it finds under
        // "Main Camera" and "Root"; a slot it leaves at zero is treated as unused.
        OneTexInfo[] texInfos = new OneTexInfo[kMaxGBTexNum];
        if (showCleanSlotsLog)
        {
            sb.AppendLine("check Main Camera");
        }
        GameObject mainCameraObj = GameObject.Find("Main Camera");
        checkGameObjects(mainCameraObj, ref texInfos, sb);

        if (showCleanSlotsLog)
        {
            sb.AppendLine("check Root");
        }
        GameObject rootObj = GameObject.Find("Root");
        checkGameObjects(rootObj, ref texInfos, sb);
        sb.AppendLine("======");
        // Per slot, a free slot that the scene still uses is reported as an error. A held slot the
        // scene does not use is forced to a count of 1 and released once, which frees it however
        // many references it had. Mismatched names are reported, and differing counts are only
        // logged.
        for (int i = 0; i < kMaxGBTexNum; ++i)
        {
            if (TexInfoArray[i].refCnt <= 0)
            {
                if (texInfos[i].refCnt > 0)
                {
                    MyDebug.LogError("Error: remove used texture, tex id = " + i);
                    if (showCleanSlotsLog)
                        sb.AppendFormat("Error: remove used texture, tex id = {0}\n", i);
                }
            }
            else if (texInfos[i].refCnt <= 0)
            {
                if (showCleanSlotsLog)
                {
                    sb.AppendFormat("Info: tex id {0} not used\n", i);
                    MyDebug.Log("Force release texture: " + i);
                }
                TexInfoArray[i].refCnt = 1;
                ReleaseTexture(i);
            }
            else if (TexInfoArray[i].texName != texInfos[i].texName)
            {
                MyDebug.LogError("Error: tex name not match, tex id = " + i);
                if (showCleanSlotsLog)
                    sb.AppendFormat("Error: tex name not match, tex id = {0}, {1} != {2}\n",
                                    i, TexInfoArray[i].texName, texInfos[i].texName);
            }
            else if (TexInfoArray[i].refCnt != texInfos[i].refCnt)
            {
                if (showCleanSlotsLog)
                    sb.AppendFormat("Info: tex ref not match, tex id = {0}, {1} != {2}\n",
                    i, TexInfoArray[i].refCnt, texInfos[i].refCnt);
            }
        }
        if (showCleanSlotsLog)
        {
            MyDebug.Log(sb);

            // 写Log到文件，注意：不是UserSaveDataFolder，为了兼容Save/Load.
            File.WriteAllText(AppActions.Fun_GetPersistentDataPath() + "/UserSaveData/0.log", sb.ToString());
        }
    }

    /// <summary>
    /// Each slot with references whose texture did not come from Resources is passed with its name
    /// to LPK_Manager.TryUpdateExtTex; the slot-0 placeholder meets this test too.
    /// </summary>
    public void OnDeviceReset()
    {
        foreach (OneTexInfo oti in TexInfoArray)
        {
            if (oti.refCnt > 0 && !oti.bAssetTex)
            {
                // LPK...
                LPK_Manager.TryUpdateExtTex(oti.tex, oti.texName);                
            }
        }

    }

    public void DumpDebugInfo(StringBuilder sb)
    {
        sb.AppendLine("Dump goblin slots");
        int n = 0;
        for (int i = 0; i < TexInfoArray.Length; ++i)
        {
            OneTexInfo oti = TexInfoArray[i];
            if (oti.refCnt > 0)
            {
                sb.AppendFormat("Tex: id {0}, Name: {1}, Ref: {2}\n", i, oti.texName, oti.refCnt);
                ++n;
            }
        }
        sb.AppendLine("Count: " + n);
        sb.AppendLine("======");
    }

    public struct OneTexInfo
    {
        public short refCnt;
        public bool bAssetTex;
        public string texName;
        public short x, y, w, h;
        public Texture2D tex;
    }
    /// <summary>
    /// Contract used by CleanSlots: walk the given object and record into texInfos, by slot id, the
    /// count and name of each texture in use; the array is passed by ref, so the callback may also
    /// replace it.
    /// </summary>
    public delegate void CheckGameObjects(GameObject gameObject, ref OneTexInfo[] texInfos, StringBuilder sb);

    #region Privates

    private int texMemUsed = 0;
    private CheckGameObjects checkGameObjects = null;
    private bool showCleanSlotsLog;
    private const int kMaxGBTexNum = 512;
    /// <summary>
    /// Holds 48 entries indexed by TextureFormat value; GetTexMemUse treats formats at or past the
    /// end as 0 bytes.
    /// </summary>
    private static byte[] sTxtFmtBppTbl = new byte[48]; // Text Format BitsPerPixel Table

    private static GoblinRes s_Inst = null;
    private Dictionary<string, int> texMap = new Dictionary<string, int>();
    private OneTexInfo[] texInfoArray = new OneTexInfo[kMaxGBTexNum];
    /// <summary>
    /// Shared output buffer handed out by both zlib wrappers for small inputs; later calls return
    /// the same array, so its contents last only until the next call.
    /// </summary>
    private static byte[] s_myZlibBuf = new byte[32 * 1024];	// 32KB

    /// <summary>
    /// Native calls work through a context id. Begin returns the id, and a negative id means
    /// failure. Do writes from dstBufStart and puts the written length back into pDstBufSize. End
    /// closes the context.
    /// </summary>
    [DllImport("etFontPlugin")]
    private static extern int etZlibBeginUncompress([MarshalAs(UnmanagedType.LPArray)]byte[] srcBuf, int srcBufLen);
    [DllImport("etFontPlugin")]
    private static extern int etZlibDoUncompress(int CtxId, [MarshalAs(UnmanagedType.LPArray)]byte[] dstBuf, int dstBufStart, ref int pDstBufSize);
    [DllImport("etFontPlugin")]
    private static extern int etZlibEndUncompress(int CtxId);
    [DllImport("etFontPlugin")]
    private static extern int etZlibBeginCompress([MarshalAs(UnmanagedType.LPArray)]byte[] srcBuf, int srcBufLen);
    [DllImport("etFontPlugin")]
    private static extern int etZlibDoCompress(int CtxId, [MarshalAs(UnmanagedType.LPArray)]byte[] dstBuf, int dstBufStart, ref int pDstBufSize);
    [DllImport("etFontPlugin")]
    private static extern int etZlibEndCompress(int CtxId);

    /// <summary>
    /// Estimated bytes = width × height × bits per pixel / 8; e.g. 256×256 ARGB32 gives
    /// 256*256*32/8 = 262144.
    /// </summary>
    private static int GetTexMemUse(Texture2D tex)
    {
        int fmt = (int)tex.format;
        if (fmt < 0 || fmt >= sTxtFmtBppTbl.Length)
            return 0;
        return tex.width * tex.height * sTxtFmtBppTbl[fmt] / 8;
    }

    /// <summary>
    /// 成功 返回0，失败 返回 -1 或 1
    /// </summary>
    public static int myZlibCompress(out byte[] otbytes, out int otSize, byte[] inbytes, int inSize)
    {
        // Uses the shared buffer when three quarters of the input fit in it: inSize 40000 gives
        // 30000 < 32768 and uses it, while 50000 gives 37500 and allocates inSize bytes.
        if (inSize * 3 / 4 < s_myZlibBuf.Length)
            otbytes = s_myZlibBuf;
        else
            otbytes = new byte[inSize];
        otSize = 0;
        int CtxId = etZlibBeginCompress(inbytes, inSize);
        if (CtxId < 0)
            return -1;
        int nHaveDst = 0;
        int sDst = otbytes.Length;
        int rLast = 0;	// 最后一次返回值
        // A return of 0 means the output filled up: the written length is kept, the buffer grows
        // by half (32768 to 49152) with old bytes copied, and the call resumes at nHaveDst. A
        // return of 1 ends the stream, and any other value leaves the loop and the method returns
        // 1.
        while (rLast == 0)
        {
            sDst = otbytes.Length - nHaveDst;
            rLast = etZlibDoCompress(CtxId, otbytes, nHaveDst, ref sDst);
            if (rLast == 0)
            {
                nHaveDst += sDst;
                // 完全填满，扩大dst
                byte[] t = new byte[otbytes.Length + otbytes.Length / 2];
                Array.Copy(otbytes, t, otbytes.Length);
                otbytes = t;
            }
            else if (rLast == 1)
            {
                nHaveDst += sDst;
            }
        }
        etZlibEndCompress(CtxId);

        // On success only the first otSize bytes are output; the array may be longer and may be
        // the shared buffer.
        if (rLast == 1)
        {
            otSize = nHaveDst;
            return 0;
        }
        return 1;
    }

    public static int myZlibUncompress(out byte[] otbytes, out int otSize, byte[] inbytes, int inSize)
    {
        // The shared buffer is used only below 16384 input bytes (inSize * 2 < 32768); otherwise
        // the first guess is three times the input.
        if (inSize * 2 < s_myZlibBuf.Length)
            otbytes = s_myZlibBuf;
        else
            otbytes = new byte[inSize * 3];
        otSize = 0;
        int CtxId = etZlibBeginUncompress(inbytes, inSize);
        if (CtxId < 0)
            return -1;
        int nHaveDst = 0;
        int sDst = 0;
        int rLast = 0;	// 最后一次返回值
        while (rLast == 0)
        {
            sDst = otbytes.Length - nHaveDst;
            rLast = etZlibDoUncompress(CtxId, otbytes, nHaveDst, ref sDst);
            if (rLast == 0)
            {
                nHaveDst += sDst;
                // 完全填满，扩大dst
                byte[] t = new byte[otbytes.Length + otbytes.Length / 2];
                Array.Copy(otbytes, t, otbytes.Length);
                otbytes = t;
            }
            else if (rLast == 1)
            {
                nHaveDst += sDst;
            }
        }
        etZlibEndUncompress(CtxId);
        if (rLast == 1)
        {
            otSize = nHaveDst;
            return 0;
        }
        return 1;
    }

    #endregion
}
