/*
 * Tests of the character builders, which load a model's mesh, material and animation bundles,
 * dress a GameObject and cache the parts. Models builds a BundleWorld from a generated
 * GlobalConfig plus bundles for each model, then renews the four managers. Create drives a builder
 * through CreateWithConfig and counts engine frames until OnLoadComplete fires. Dressed checks a
 * built object's name, idle and run clips and single material. The tests compare first loads,
 * which take frames, with later builds from the cache or spawn pool, which call back in zero
 * frames, and check that Dispose drops cached parts.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class CharacterBuilderTests
{
    /// <summary>
    /// A BundleWorld whose GlobalConfig lists models "kind:id": an Item row each (mesh, material and
    /// animation "{id}_mesh", "{id}_mat", "{id}_anim") and, for the kinds npc, player, weapon and
    /// wing, their Character entries and bundles (BundleFiles.Model).
    /// </summary>
    public static BundleWorld Models(params string[] kindIds)
    {
        BundleWorld w = new BundleWorld();
        // Each "kind:id" becomes a two-element array, so "npc:guard" gives m[0] = "npc" and m[1] =
        // "guard".
        string[][] models = kindIds.Select(k => k.Split(':')).ToArray();
        // Doubled braces are literal braces in string.Format, so "guard" yields
        // {"id":"guard","mesh_id":"guard_mesh","mat_id":"guard_mat","anim_id":"guard_anim"}.
        string items = string.Join(",", models.Select(m => string.Format("{{\"id\":\"{0}\",\"mesh_id\":\"{0}_mesh\",\"mat_id\":\"{0}_mat\",\"anim_id\":\"{0}_anim\"}}", m[1])));
        // One JSON object per kind maps each bundle's file name without extension to its path,
        // which is element 0 of each BundleFiles.Model entry. A kind with no models gets an empty
        // object, and kind "none" is never listed.
        string kinds = string.Join(",", new[] { "player", "npc", "weapon", "wing" }.Select(kind => "\"" + kind + "\":{" + string.Join(",",
            models.Where(m => m[0] == kind).SelectMany(m => BundleFiles.Model(m[1]).Select(b => "\"" + Path.GetFileNameWithoutExtension(b[0]) + "\":\"" + b[0] + "\""))) + "}"));
        w.StartConfigs(BundleFiles.GlobalConfig(new[] { new[] { "Item", "{\"list\":[" + items + "]}" }, new[] { "Character", "{" + kinds + "}" } }), BundleFiles.Zip("Font.ttf", ""));
        // Models of kind "none" get an Item row but no bundles, which gives the tests ids that
        // have data but no model file to load.
        foreach (string id in models.Where(m => m[0] != "none").Select(m => m[1]))
        {
            // Element 0 of each bundle entry is its path, and the remaining elements are passed to
            // w.Add with it.
            foreach (string[] bundle in BundleFiles.Model(id)) w.Add(bundle[0], bundle.Skip(1).ToArray());
        }
        // The managers are renewed only after the configs and bundles are registered.
        BundleWorld.Renew<ItemDataManager>();
        BundleWorld.Renew<CharacterResourceManager>();
        BundleWorld.Renew<NPCBuilderManager>();
        BundleWorld.Renew<CharacterBuilderManager>();
        return w;
    }

    /// <summary>CreateWithConfig, then frames until the builder calls back: the frames it took (-1: no call in 20).</summary>
    public static int Create(CharacterBuilder builder, string id)
    {
        int calls = 0, frames = 0;
        builder.OnLoadComplete = b => calls++;
        builder.CreateWithConfig(id);
        // Each frame advances 1/30 s. A builder that completes inside CreateWithConfig has calls
        // at 1 before the loop runs, so the result is 0, which the tests read as served from cache
        // or pool.
        for (; calls == 0 && frames < 20; frames++) EngineLoop.RunFrame(1f / 30f);
        return calls == 0 ? -1 : frames;
    }

    /// <summary>
    /// Asserts the shape every built character must have and returns its only material, so callers
    /// can check by reference whether two characters share it.
    /// </summary>
    static Material Dressed(GameObject character, string name)
    {
        Assert.Equal(name, character.name);
        Animation anim = character.GetComponent<Animation>();
        Assert.Equal(new[] { "idle", "run" }, new[] { anim.GetClip("idle").name, anim.GetClip("run").name });
        // Single fails the test unless the renderer has exactly one material.
        Material material = character.GetComponentInChildren<SkinnedMeshRenderer>().materials.Single();
        Assert.Equal(name + "_mat", material.name);
        return material;
    }

    [Fact]
    public void NPCBuilderLoadsDressesCachesAndFallsBackToTheDefaultModel()
    {
        // ghost has an Item row but no Character entry or bundle, so its build must fall back to
        // model 304009, which is why that id is registered too.
        using (BundleWorld w = Models("npc:guard", "npc:304009", "none:ghost"))
        {
            NPCBuilder first = new NPCBuilder();
            Assert.True(Create(first, "guard") > 0);
            GameObject guard = first.Generate();
            Material material = Dressed(guard, "guard");
            // After 20 more frames the guard bundle must no longer be listed as loaded, yet the
            // next builder still finds the parts.
            w.Frames(20);
            Assert.DoesNotContain("Character/guard", w.Manager.ListLoadedAssets());

            // The bundles are unloaded: the second builder is done at once from the cache.
            NPCBuilder second = new NPCBuilder();
            Assert.Equal(0, Create(second, "guard"));
            GameObject again = second.Generate();
            Assert.NotSame(guard, again);
            // The same material object comes back, so the cache hands out one shared material for
            // both characters.
            Assert.Same(material, Dressed(again, "guard"));

            NPCBuilder ghost = new NPCBuilder();
            Assert.True(Create(ghost, "ghost") > 0);
            Assert.False(ghost.hasRes);
            Dressed(ghost.Generate(), "304009");

            // Disposing the first builder drops the bone, material and animation cached under
            // "{id}_characterBase", "{id}_mat" and "{id}_anim", so a new build has to load again
            // and takes frames.
            first.Dispose();
            Assert.Null(NPCBuilderManager.Instance.GetNPCBone("guard_characterBase"));
            Assert.Null(NPCBuilderManager.Instance.GetNPCMaterial("guard_mat"));
            Assert.Null(NPCBuilderManager.Instance.GetNPCAnimation("guard_anim"));
            Assert.True(Create(new NPCBuilder(), "guard") > 0);
        }
    }

    [Fact]
    public void PlayerWeaponAndWingBuildersUseTheirOwnNamesAndCaches()
    {
        using (BundleWorld w = Models("player:hero", "weapon:sword_weapon", "wing:angel_wing"))
        {
            // The weapon and wing builders get bare ids, while their models, object names and
            // cache keys carry the "_weapon" and "_wing" suffixes.
            string[] ids = { "hero", "sword", "angel" }, names = { "hero", "sword_weapon", "angel_wing" };
            CharacterBuilder[] builders = { new PlayerBuilder(), new WeaponBuilder(), new WingBuilder() };
            CharacterBuilder[] seconds = { new PlayerBuilder(), new WeaponBuilder(), new WingBuilder() };
            for (int i = 0; i < 3; i++)
            {
                Assert.True(Create(builders[i], ids[i]) > 0);
                Dressed(builders[i].Generate(), names[i]);
            }
            w.Frames(30);
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(0, Create(seconds[i], ids[i]));
                Dressed(seconds[i].Generate(), names[i]);
                // Each first builder is disposed only after its second build, so the cache is
                // still filled when the second one reads it.
                builders[i].Dispose();
            }
            CharacterBuilderManager cache = CharacterBuilderManager.Instance;
            // After disposal the bones of all three kinds and the wing material are gone, but the
            // player mesh stays. Meshes are kept per kind, so the weapon mesh is found only
            // through GetWeaponMesh.
            Assert.Equal(new Object[] { null, null, null }, new[] { cache.GetPlayerBone("hero_characterBase"), cache.GetWeaponBone("sword_weapon_characterBase"), cache.GetWingBone("angel_wing_characterBase") });
            Assert.Null(cache.GetWingMaterial("angel_wing_mat"));
            Assert.NotNull(cache.GetPlayerMesh("hero_mesh"));
            Assert.Null(cache.GetPlayerMesh("sword_weapon_mesh"));
            Assert.NotNull(cache.GetWeaponMesh("sword_weapon_mesh"));
        }
    }

    [Fact]
    public void ASpawnedCharacterIsGivenToTheNextBuilderWithoutLoading()
    {
        using (BundleWorld w = Models("npc:guard"))
        {
            // With useSpwan the second Generate returns the same object as the first, and the pool
            // under "guard" holds exactly one inactive object.
            NPCBuilder first = new NPCBuilder { useSpwan = true };
            Create(first, "guard");
            GameObject spawned = first.Generate();
            Assert.True(first.spwan);
            Assert.Same(spawned, first.Generate());
            Assert.False(Singleton<ResourceManager>.Instance.CommonPool.prefabPools["guard"].Single().activeSelf);

            w.Frames(20);
            // With NPCBuilderManager renewed, the second builder still completes in zero frames
            // and reports spwan, so its object comes from the pool.
            BundleWorld.Renew<NPCBuilderManager>();
            NPCBuilder second = new NPCBuilder();
            Assert.Equal(0, Create(second, "guard"));
            Assert.True(second.spwan);
            GameObject pooled = second.Generate();
            Assert.NotSame(spawned, pooled);
            // The pooled object is a different object from the first spawned one and is active
            // once generated.
            Assert.True(pooled.activeSelf);
            Dressed(pooled, "guard");
            second.Dispose();
        }
    }
}

public class CharacterBuilderRuleTests
{
    class Probe : PlayerBuilder
    {
        /// <summary>
        /// Exposes the inherited AssetLoadingComplete so a test can feed it a batch built by hand.
        /// </summary>
        public void Complete(AssetBundleDep batch) { AssetLoadingComplete(batch); }
    }

    [Fact]
    public void NoResourceDataOrNoBundlePathLoadsNothing()
    {
        // These ids have Item rows but no Character entry or bundle.
        using (BundleWorld w = CharacterBuilderTests.Models("none:lost", "none:lost_weapon", "none:lost_wing"))
        {
            // No data: no call back and the id is kept, so it is not tried again; NPCBuilder logs it.
            NPCBuilder npc = new NPCBuilder();
            PlayerBuilder player = new PlayerBuilder();
            Assert.Equal(-1, CharacterBuilderTests.Create(npc, "nobody"));
            Assert.Equal(-1, CharacterBuilderTests.Create(player, "nobody"));
            // Assert.Single over the errors containing this text shows the player builder logs
            // nothing. The message is "id=", the id, then the text.
            Assert.Equal("id=nobodyResource is NULL", Assert.Single(w.World.Errors, e => e.Contains("Resource is NULL")));
            Assert.Equal("nobody", player.spwanId);

            // No bundle path: a bare object at once, which a listener's Generate hands out (for an NPC in update mode: the default model, here without data).
            foreach (CharacterBuilder lost in new CharacterBuilder[] { new PlayerBuilder(), new WeaponBuilder(), new WingBuilder() })
            {
                GameObject built = null;
                // The callback runs inside CreateWithConfig, so built is set before the next line
                // reads it.
                lost.OnLoadComplete = b => built = b.Generate();
                lost.CreateWithConfig("lost");
                // The bare object has Unity's default GameObject name and is the builder's
                // mCharacterAssetSO itself.
                Assert.Equal("New Game Object", built.name);
                Assert.Same(lost.mCharacterAssetSO, built);
            }
            Assert.Equal(-1, CharacterBuilderTests.Create(npc, "lost"));
            // spwanId shows the NPC builder switched to the default id 304009.
            Assert.Equal("304009", npc.spwanId);
            GameSetting.IsUpdateCode = false;
            NPCBuilder plain = new NPCBuilder();
            // With IsUpdateCode off, the NPC builder without a bundle completes at once, as the
            // other builders do.
            Assert.Equal(0, CharacterBuilderTests.Create(plain, "lost"));
            Assert.True(plain.hasRes);
            Assert.NotNull(plain.mCharacterAssetSO);
            Assert.Same(plain.mCharacterAssetSO, plain.Generate());
            npc.Dispose();
            plain.Dispose();
        }
    }

    [Fact]
    public void ABatchEntryWithoutItsTwoParamsStopsTheBuild()
    {
        using (BundleWorld w = CharacterBuilderTests.Models("player:hero"))
        {
            Probe probe = new Probe();
            int calls = 0;
            probe.OnLoadComplete = b => calls++;
            // A batch with one mesh bundle whose assetParams hold only the asset type, without the
            // asset name.
            AssetBundleDep batch = w.Manager.CreateBatchAsset(null);
            AssetBundleInfo mesh = w.Manager.AddAsset2Batch(batch, "Character/hero_mesh.assetbundle");
            mesh.assetParams.Add(CharacterBuilder.AssetType.MeshAsset);
            batch.CreateEnd();
            // Two frames let the batch load before its completion is fed in by hand.
            w.Frames(2);
            probe.Complete(batch);
            // With the name param missing, no callback happens and the bundle keeps its reference.
            Assert.Equal(0, calls);
            Assert.Equal(1, mesh.refCount);

            // Once the name is added as the second param, the same batch completes: one callback,
            // the reference released and the mesh cached under that name.
            mesh.assetParams.Add("hero_mesh");
            probe.Complete(batch);
            Assert.Equal(1, calls);
            Assert.Equal(0, mesh.refCount);
            Assert.IsType<Mesh>(CharacterBuilderManager.Instance.GetPlayerMesh("hero_mesh"));
        }
    }
}
