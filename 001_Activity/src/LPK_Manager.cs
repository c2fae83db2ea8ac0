/*
 * A static gateway to a native plugin that reads an external data package: it checks and merges
 * the package, opens and closes it, and loads textures and raw files from it. InitExtData must run
 * with ExtDataFullPath already set; before that, and after ReleaseExtData, the loaders return
 * null. TryLoadExtTex reads size and format from a packed info word, creates a matching Texture2D
 * and has the plugin upload pixels into its native handle. TryLoadCommFile copies a file into a
 * pinned managed array.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;

public class LPK_Manager
{

#region Dynamic Link Lib
    [DllImport("etFontPlugin")]
    static extern int LPK_CheckExtData(string extDataPath, uint val1, uint val2);

    [DllImport("etFontPlugin")]
    static extern int LPK_MergeExtData(string extDataPath, string deltaPak);

    [DllImport("etFontPlugin")]
    static extern int LPK_InitExtData(string extDataPath);

    [DllImport("etFontPlugin")]
    static extern int LPK_RelaseExtData();

    [DllImport("etFontPlugin")]
    static extern int LPK_GetExtDataTexInfo(string texPath, ref LPK_FileInfoWrapper fileInfo);

    [DllImport("etFontPlugin")]
    static extern int LPK_TexCommitImage(ref LPK_FileInfoWrapper fileInfo, int glName);

    [DllImport("etFontPlugin")]
    static extern int LPK_GetExtDataFileInfo(string texPath, ref LPK_FileInfoWrapper fileInfo);

    [DllImport("etFontPlugin")]
    static extern int LPK_ReadExtDataFile(ref LPK_FileInfoWrapper fileInfo, IntPtr pData);

#endregion

    public delegate int _LPK_ReleaseExtTexture(int texPtr);
    /// <summary>
    /// Set by InitExtData and appended to texture paths on Windows before the plain path is tried.
    /// </summary>
    static string subfix;

    /// <summary>
    /// A replaceable hook; the default returns 0 and does nothing with the pointer.
    /// </summary>
    public static _LPK_ReleaseExtTexture LPK_ReleaseExtTexture = (int texPtr) =>
    {
        return 0;
    };

    /// <summary>
    /// Checks the package at ExtDataFullPath against a target version passed as unsigned, with 0 as
    /// the second value; the plugin's result code is returned unchanged.
    /// </summary>
    static public int CheckExtData(int dstVer)
    {
        return LPK_CheckExtData(ExtDataFullPath, (uint)dstVer, 0);
    }

    static public int CheckExtData(string extPath, int dstVer)
    {
        return LPK_CheckExtData(extPath, (uint)dstVer, 0);
    }

    /// <summary>
    /// Merges the delta package at deltaPath into the package at ExtDataFullPath.
    /// </summary>
    static public int MergeExtData(string deltaPath)
    {
        return LPK_MergeExtData(ExtDataFullPath, deltaPath);
    }

    static string _extLPKFilePath = null;
    static public string ExtDataFullPath
    {
        set
        {
            _extLPKFilePath = value;
        }
        get
        {
            return _extLPKFilePath;
        }
    }

    static bool _lpk_inited = false;
    static string _extDataLocalPath = null;

    static public string ExtDataLocalPath
    {
        get
        {
            // Computed once and cached. On iOS the part from the last /Documents onward is
            // replaced, so .../App/Documents becomes .../App/Library/Caches/. If /Documents is
            // missing or sits at position 0, the persistent path plus a slash is used, as on every
            // other platform.
            if (_extDataLocalPath == null)
            {
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    string persistentDataPath = Application.persistentDataPath;
                    int docLoc = persistentDataPath.LastIndexOf("/Documents");
                    if (docLoc > 0)
                    {
                        _extDataLocalPath = persistentDataPath.Substring(0, docLoc) + "/Library/Caches/";
                        Debug.Log("extDataPath: " + _extDataLocalPath);
                    }
                    else
                    {
                        _extDataLocalPath = persistentDataPath + "/";
                        Debug.Log("extDataPath1: " + _extDataLocalPath);
                    }
                }
                else
                {
                    _extDataLocalPath = Application.persistentDataPath + "/";
                }
                
            }
            return _extDataLocalPath;
        }
    }
    
    static public void InitExtData(string subfix)
    {
        string path = ExtDataFullPath;
        LPK_Manager.subfix = subfix;
        // The initialized flag is set even when the native init returns a negative code; only a
        // warning is logged.
        if (LPK_InitExtData(path) < 0)
        {
            Debug.LogWarning("Failed to init ExtData" + path);
        }
        _lpk_inited = true;
    }

    static public void ReleaseExtData()
    {
        LPK_RelaseExtData();
        _lpk_inited = false;
    }

    static bool DBG_LogV = false;
    static public void TryUpdateExtTex( Texture2D tex, string texPath)
    {
        if (!_lpk_inited)
        {
            return;
        }
    }

    /// <summary>
    /// Indexed by the top byte of the packed info word; TryLoadExtTex accepts only indices from 1
    /// to the table length minus 1, so entry 0 is never picked.
    /// </summary>
    static TextureFormat[] lpkTexFmtsTbl = {
         TextureFormat.ATF_RGB_JPG,
         TextureFormat.ARGB4444,
         TextureFormat.RGB24,
         TextureFormat.ARGB32,
         TextureFormat.RGB565,
         TextureFormat.PVRTC_RGB2,
         TextureFormat.PVRTC_RGBA2,
         TextureFormat.PVRTC_RGB4,
         TextureFormat.PVRTC_RGBA4,
         TextureFormat.ETC_RGB4,
         TextureFormat.BGRA32,
         TextureFormat.DXT1,
         TextureFormat.DXT5
    };

    static string[] lpkLangSubfix = { "_sc", "_kr", "_tc", "_en", "_th", "_vn" };

    static public Texture2D TryLoadExtTex(string texPath, ref Int16 texW, ref Int16 texH)
    {
        if (!_lpk_inited)
        {
            return null;
        }

        LPK_FileInfoWrapper fileInfo = new LPK_FileInfoWrapper();
        bool rt = false;
        // On Windows the suffixed name is tried first and the plain name is the fallback;
        // elsewhere only the plain name is looked up.
        if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
        {
            rt = LPK_GetExtDataTexInfo(texPath + subfix, ref fileInfo) >= 0;
        }
        if ( !rt )
        {
            rt = LPK_GetExtDataTexInfo(texPath, ref fileInfo) >= 0;
        }
        if (rt)
        {
            // usrData0 packs the width in bits 0 to 11, the height in bits 12 to 23 and the format
            // in bits 24 to 31; 0x03100200 gives width 512, height 256 and format 3, which is
            // ARGB32.
            texW = (Int16)(fileInfo.usrData0 & 0xFFF);
            texH = (Int16)((fileInfo.usrData0 & 0xFFF000) >> 12);
            uint fmt = (fileInfo.usrData0 & 0xFF000000) >> 24;
            if (fmt > 0 && fmt < lpkTexFmtsTbl.Length)
            {
                Texture2D tex = null;
                // Power-of-two sizes get an exact texture with clamp wrap, no mipmaps and linear
                // colour space.
                if (Mathf.IsPowerOfTwo(texW) && Mathf.IsPowerOfTwo(texH))
                {
                    tex = new Texture2D(texW, texH, lpkTexFmtsTbl[fmt], false, true);

                    tex.wrapMode = TextureWrapMode.Clamp;
                }
                else
                {
                    // Other sizes are rounded up on desktops, so 300x200 becomes 512x256; other
                    // devices get a 4x4 texture, which the plugin then writes into.
                    if (SystemInfo.deviceType == DeviceType.Desktop)
                    {
                        int align_w = texW;
                        int align_h = texH;
                        if (!Mathf.IsPowerOfTwo(align_w)) align_w = Mathf.NextPowerOfTwo(texW);
                        if (!Mathf.IsPowerOfTwo(align_h)) align_h = Mathf.NextPowerOfTwo(texH);
                        tex = new Texture2D(align_w, align_h, lpkTexFmtsTbl[fmt], false, true);
                    }
                    else
                    {
                        tex = new Texture2D(4, 4, lpkTexFmtsTbl[fmt], false, true);
                    }
                    if (tex == null)
                    {
                        return tex;
                    }
                    tex.wrapMode = TextureWrapMode.Clamp;
                }             
        
                // The plugin writes the image into the native texture handle, and
                // GL.IssuePluginEvent then signals the plugin on the render thread. A zero handle
                // or a failed commit destroys the texture and returns null.
                int nativeTex = tex.GetNativeTexturePtr().ToInt32();
                if (nativeTex != 0)
                {
                    if (LPK_TexCommitImage(ref fileInfo, nativeTex) >= 0)
                    {
                        GL.IssuePluginEvent(124);
                        if (DBG_LogV)
                        {
                            Debug.Log("load ext texture " + texPath + " :w" + texW + " h" + texH);
                        }
                        return tex;
                    }
                }
                UnityEngine.Object.Destroy(tex);
                tex = null;
            }          
            
        }
        return null;
    }

    static public byte[] TryLoadCommFile(string texPath)
    {
        byte[] data = null;
        if (!_lpk_inited)
        {
            return data;
        }
        LPK_FileInfoWrapper fileInfo = new LPK_FileInfoWrapper();
        if (LPK_GetExtDataFileInfo(texPath, ref fileInfo) >= 0 )
        {
            // The array is pinned so its address stays fixed while the plugin fills it. The handle
            // is freed on both success and failure, and a failed read returns null.
            data = new byte[fileInfo.Size];
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            IntPtr voidptr = handle.AddrOfPinnedObject();
            if (voidptr == IntPtr.Zero || LPK_ReadExtDataFile(ref fileInfo, voidptr) < 0)
            {
                data = null;
            }
            else
            {
                if (DBG_LogV)
                {
                    Debug.Log("loaded comm file:" + texPath + " :" + fileInfo.Size);
                }
            }
            handle.Free();
        }
        return data;
    }
}
