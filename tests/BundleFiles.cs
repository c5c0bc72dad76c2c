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
        new[] { "Item", "{\"list\":[" + Row("hero") + "," + Row("304009") + "," + Row("hero_weapon") + "," + Row("hero_wing") + "]}" },
        new[] { "Effect", "{\"list\":[{\"name\":\"fx_levelup\",\"deps\":[\"Effect/fx_shared.assetbundle\"]}]}" },
        new[] { "UI", "{\"list\":[{\"name\":\"LoginPanel\",\"deps\":[\"UI/common_atlas.assetbundle\"]}]}" },
        new[] { "Character", "{\"player\":" + Paths("hero") + ",\"npc\":" + Paths("304009") + ",\"weapon\":" + Paths("hero_weapon") + ",\"wing\":" + Paths("hero_wing") + "}" },
    };

    /// <summary>An Item row of that id with the pieces of the shipped model "hero".</summary>
    static string Row(string id)
    {
        return "{\"id\":\"" + id + "\",\"mesh_id\":\"hero_mesh\",\"mat_id\":\"hero_mat\",\"anim_id\":\"hero_anim\"}";
    }

    /// <summary>Character entries: the bone of that id and the pieces of "hero", all in the hero bundles.</summary>
    static string Paths(string id)
    {
        return "{\"" + id + "_characterBase\":\"Character/hero_characterBase.assetbundle\",\"hero_mesh\":\"Character/hero_mesh.assetbundle\","
            + "\"hero_mat\":\"Character/hero_mat.assetbundle\",\"hero_anim\":\"Character/hero_anim.assetbundle\"}";
    }

    /// <summary>The bundles of a character model, each a url then (name, text) pairs: its bone prefab (an
    /// Animation and a SkinnedMeshRenderer child), mesh, material and two clips. The shipped
    /// Assets/StreamingAssets/AssetBundles/Android/Character bundles are Model("hero").</summary>
    public static string[][] Model(string id)
    {
        return new[]
        {
            new[] { "Character/" + id + "_characterBase.assetbundle", id + "_characterBase.prefab", "Animation\nbody/SkinnedMeshRenderer" },
            new[] { "Character/" + id + "_mesh.assetbundle", id + "_mesh.asset", "" },
            new[] { "Character/" + id + "_mat.assetbundle", id + "_mat.mat", "" },
            new[] { "Character/" + id + "_anim.assetbundle", "idle.anim", "", "run.anim", "" },
        };
    }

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
