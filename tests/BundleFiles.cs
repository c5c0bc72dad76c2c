using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

/// <summary>
/// Bundles as the engine stand-in reads them: a zip whose first entry is the main asset. GlobalConfig()
/// makes the shipped Assets/StreamingAssets/AssetBundles/Android/GlobalConfig.assetbundle (also in
/// Assets/CDN) from Tables; the tests check that the shipped file is still that.
/// </summary>
public static class BundleFiles
{
    public static readonly string[][] Tables =
    {
        new[] { "Item", "{\"list\":[{\"id\":\"hero\",\"mesh_id\":\"hero_mesh\",\"mat_id\":\"hero_mat\",\"anim_id\":\"hero_anim\"}]}" },
        new[] { "Effect", "{\"list\":[{\"name\":\"fx_levelup\",\"deps\":[\"Effect/fx_shared.assetbundle\"]}]}" },
        new[] { "UI", "{\"list\":[{\"name\":\"LoginPanel\",\"deps\":[\"UI/common_atlas.assetbundle\"]}]}" },
        new[] { "Character", "{\"player\":{\"hero_characterBase\":\"Character/hero_characterBase.assetbundle\"},\"npc\":{},\"weapon\":{},\"wing\":{}}" },
    };

    /// <summary>A zip of (name, text) pairs, stored, with a fixed date: the same bytes each time.</summary>
    public static byte[] Zip(params string[] nameThenText)
    {
        byte[][] bytes = new byte[nameThenText.Length / 2][];
        for (int i = 0; i < bytes.Length; i++) bytes[i] = Encoding.UTF8.GetBytes(nameThenText[2 * i + 1]);
        return Zip(nameThenText, bytes);
    }

    static byte[] Zip(string[] names, byte[][] bytes)
    {
        MemoryStream ms = new MemoryStream();
        using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
        {
            for (int i = 0; i < bytes.Length; i++)
            {
                ZipArchiveEntry entry = zip.CreateEntry(names[2 * i], CompressionLevel.NoCompression);
                entry.LastWriteTime = new DateTimeOffset(2020, 1, 1, 0, 0, 0, TimeSpan.Zero);
                using (Stream s = entry.Open()) s.Write(bytes[i], 0, bytes[i].Length);
            }
        }
        return ms.ToArray();
    }

    /// <summary>GlobalConfig.assetbundle: its first entry the BinaryFormatter bytes of a ResourceConfigMap of the tables.</summary>
    public static byte[] GlobalConfig(string[][] tables = null)
    {
        tables = tables ?? Tables;
        ResourceConfigMap map = new ResourceConfigMap { list = new TextFileHolder[tables.Length] };
        for (int i = 0; i < tables.Length; i++) map.list[i] = new TextFileHolder { name = tables[i][0], content = tables[i][1] };
        MemoryStream ms = new MemoryStream();
        new BinaryFormatter().Serialize(ms, map);
        return Zip(new[] { "GlobalConfig.bytes", null }, new[] { ms.ToArray() });
    }
}
