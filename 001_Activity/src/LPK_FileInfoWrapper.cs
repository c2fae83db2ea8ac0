using System.Runtime.InteropServices;

/// <summary>
/// One entry of a data pack as the native plug-in hands it over: FileId names the entry to the
/// plug-in, Size is its length in bytes and usrData0 holds a texture's size and format.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct LPK_FileInfoWrapper
{
    public int FileId;
    public int Size;
    public uint usrData0;
}
