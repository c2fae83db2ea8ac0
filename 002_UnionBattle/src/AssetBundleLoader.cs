using UnityEngine;

/// <summary>
/// Loads a game asset (music, sound) by its path under Resources/.
/// </summary>
public static class AssetBundleLoader
{
    public static Object GetAsset(string path, string name)
    {
        return Resources.Load(path);
    }
}
