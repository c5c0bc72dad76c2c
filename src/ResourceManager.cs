using UnityEngine;

/// <summary>
/// Loads the game's resources.
/// </summary>
public class ResourceManager : Singleton<ResourceManager>
{
    /// <summary>The bytes of a binary resource (a .bytes file under Resources), or null.</summary>
    public byte[] LoadBinaryData(string path)
    {
        TextAsset asset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
        if (asset == null)
        {
            return null;
        }
        return asset.bytes;
    }
}
