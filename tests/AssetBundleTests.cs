using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>A GameWorld in bundle mode and update mode (as Launch sets it): bundles lie in the cache
/// folder and are listed in GameSetting.ResVersionDic, as UpdateManager leaves them.</summary>
public class BundleWorld : IDisposable
{
    public readonly GameWorld World = new GameWorld();

    public BundleWorld()
    {
        Client_Main.IsLoadByResource = false;
        GameSetting.IsUpdateCode = true;
        GameSetting.ResVersionDic.Clear();
    }

    public AssetBundleManager Manager { get { return AssetBundleManager.instance; } }

    /// <summary>Writes a bundle (null: none) into the cache folder and lists it.</summary>
    public void Add(string url, byte[] bytes)
    {
        string folder = AssetLoader.GetBaseUrlToCache();
        string path = folder.Substring(folder.IndexOf("://") + 3) + url;
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        if (bytes != null) File.WriteAllBytes(path, bytes);
        GameSetting.ResVersionDic[url] = new VersionAssetData { Md5 = "md5", InCache = 1 };
    }

    public void Add(string url, params string[] nameThenText) { Add(url, BundleFiles.Zip(nameThenText)); }

    public void Frames(int count) { for (int i = 0; i < count; i++) EngineLoop.RunFrame(1f / 30f); }

    /// <summary>ResourceConfigManager.Initialize in bundle mode, over a GlobalConfig and the preloaded Font.</summary>
    public ResourceConfigManager StartConfigs(byte[] globalConfig, byte[] font)
    {
        Add(AssetPathSetting.GLOBLE_CONFIG_RES_NAME, globalConfig);
        Add("Font.assetbundle", font);
        ConfigManager.preLoader = new PreLoader { Resource = new[] { new PreLoaderVo { name = "Font", url = "Font.assetbundle" } } };
        Client.InitView();
        ResourceConfigManager configs = Singleton<ResourceConfigManager>.Instance;
        configs.Initialize();
        configsStarted = true;
        EngineLoop.RunUntil(() => configs.font != null, 20);
        return configs;
    }

    bool configsStarted;

    /// <summary>Drops a singleton, so that the next Instance is made (and reads the configs) anew.</summary>
    public static void Renew<T>() where T : new()
    {
        typeof(Singleton<T>).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    public void Dispose()
    {
        if (configsStarted) Singleton<ResourceConfigManager>.Instance.UnInitialize();
        Singleton<ResourceManager>.Instance.UnInitialize();
        Renew<ParticleManager>();
        Client_Main.IsLoadByResource = true;
        GameSetting.IsUpdateCode = true;
        GameSetting.ResVersionDic.Clear();
        World.Dispose();
    }

    /// <summary>The repository's Assets folder.</summary>
    public static string RepoAssets()
    {
        DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(d.FullName, "Game.csproj"))) d = d.Parent;
        return Path.Combine(d.FullName, "Assets");
    }
}

public class AssetBundleTests
{
    static string Text(AssetBundleInfo info) { return ((TextAsset)info.mainAsset).text; }

    [Fact]
    public void BundlesLoadOneAtATimeByQualityAndUnloadOnceGivenBack()
    {
        using (BundleWorld w = new BundleWorld())
        {
            foreach (string n in new[] { "a", "b", "c" }) w.Add(n + ".assetbundle", n + ".txt", "text " + n);
            List<string> calls = new List<string>();
            AssetBundleInfo.LoadComplete note = i => calls.Add(i.name + " " + i.isDone + " " + i.error);

            AssetBundleInfo unlisted = w.Manager.GetAsset("none.assetbundle", note);
            Assert.Equal(new[] { "none True Error" }, calls);
            AssetBundleInfo a = w.Manager.GetAsset("a.assetbundle", note, AssetQuality.Plain);
            AssetBundleInfo b = w.Manager.GetAsset("b.assetbundle", note, AssetQuality.Low);
            AssetBundleInfo c = w.Manager.GetAsset("c.assetbundle", note, AssetQuality.High);
            Assert.Equal(1, w.Manager.GetMaxThreadNum());
            w.Frames(1);
            Assert.True(a.isDone && !c.isDone && !b.isDone);
            w.Frames(1);
            Assert.True(c.isDone && !b.isDone);
            w.Frames(1);
            Assert.Equal(new[] { "none True Error", "a True ", "c True ", "b True " }, calls);
            Assert.Equal("text a", Text(a));
            Assert.Null(unlisted.mainAsset);

            a.refCount--;
            Assert.Contains("a.assetbundle\n", w.Manager.ListLoadedAssets());
            w.Frames(5);
            Assert.Null(a.url);
            Assert.False(a.isDone);
            Assert.StartsWith("none.assetbundle\nc.assetbundle\nb.assetbundle\nSpecial effect cache", w.Manager.ListLoadedAssets());

            // A reset while its download runs stops that download: no bundle comes in afterwards.
            w.Add("d.assetbundle", "d.txt", "text d");
            AssetBundleInfo d = w.Manager.GetAsset("d.assetbundle", note);
            d.Reset();
            w.Frames(1);
            Assert.False(d.isDone);
            Assert.Null(d.mainAsset);
        }
    }

    [Fact]
    public void DependenciesAndBatchesCallBackOnceAllAreDone()
    {
        using (BundleWorld w = new BundleWorld())
        {
            w.Add("fx.assetbundle", "fx.prefab", "");
            w.Add("shared.assetbundle", "shared.mat", "");
            w.Add("gone.assetbundle", (byte[])null);
            List<AssetBundleDep> calls = new List<AssetBundleDep>();

            AssetBundleDep dep = w.Manager.GetCollectDepAsset("fx.assetbundle", new List<string> { "shared.assetbundle" }, calls.Add);
            AssetBundleDep batch = w.Manager.CreateBatchAsset(calls.Add);
            AssetBundleInfo shared = w.Manager.AddAsset2Batch(batch, "shared.assetbundle");
            w.Manager.AddAsset2Batch(batch, "gone.assetbundle");
            batch.CreateEnd();
            Assert.Empty(calls);

            EngineLoop.RunUntil(() => calls.Count == 2, 20);
            w.Frames(3);
            Assert.Equal(new[] { dep, batch }, calls);
            Assert.False(dep.error);
            Assert.True(batch.error);
            Assert.IsType<GameObject>(dep.GetAsset().mainAsset);
            Assert.Single(w.World.Errors);

            Assert.Equal(2, shared.refCount);
            dep.Clear();
            batch.Clear();
            batch.Clear();
            Assert.Equal(0, shared.refCount);
            Assert.Equal(0, dep.GetAsset().refCount);
        }
    }

    [Fact]
    public void BundleModeReadsGlobalConfigPreloadsTheFontAndStartsLogin()
    {
        using (BundleWorld w = new BundleWorld())
        {
            string shipped = Path.Combine(BundleWorld.RepoAssets(), "StreamingAssets", "AssetBundles", "Android");
            Assert.Equal(BundleFiles.GlobalConfig(), File.ReadAllBytes(Path.Combine(shipped, "GlobalConfig.assetbundle")));
            foreach (string[] bundle in BundleFiles.Model("hero")) Assert.Equal(BundleFiles.Zip(bundle.Skip(1).ToArray()), File.ReadAllBytes(Path.Combine(shipped, bundle[0])));
            w.World.Write("Resources/Lua/Main.lua.bytes", "function dispatchEvent(id) error('event ' .. id) end");
            IEnumerator lua = LuaManager.LoadLua();
            while (lua.MoveNext()) { }
            Singleton<LuaClient>.Instance.Init();
            SingletonEventDispatcher<EventManager>.Instance.Initialize();
            try
            {
                ResourceConfigManager configs = w.StartConfigs(
                    File.ReadAllBytes(Path.Combine(shipped, "GlobalConfig.assetbundle")), File.ReadAllBytes(Path.Combine(shipped, "Font.assetbundle")));
                Assert.Equal("Font", configs.font.name);
                Assert.Equal(100, Client.loadView.ProgressValue);
                Assert.Contains(w.World.Errors, e => e.Contains("event " + EventName.LoginStart));
                Assert.Equal(BundleFiles.Tables.Select(t => t[1]), BundleFiles.Tables.Select(t => configs.GetConfig(t[0]).content));
                Assert.Null(configs.GetConfig("Scene1"));
            }
            finally
            {
                Singleton<LuaClient>.Instance.OnDestroy();
            }
        }
    }

    [Fact]
    public void DataManagersAnswerFromTheGlobalConfigTables()
    {
        using (BundleWorld w = new BundleWorld())
        {
            w.StartConfigs(BundleFiles.GlobalConfig(), BundleFiles.Zip("Font.ttf", ""));
            ItemResourceData hero = new ItemDataManager().GetResourceData("hero");
            Assert.Equal(new[] { "hero", "hero_mesh", "hero_mat", "hero_anim" }, new[] { hero.id, hero.mesh_id, hero.mat_id, hero.anim_id });
            Assert.Equal(new[] { "Effect/fx_shared.assetbundle" }, new ParticleManager().GetParticleResourceData("fx_levelup").deps);
            Assert.Equal(new[] { "UI/common_atlas.assetbundle" }, new UIDataManager().GetUIResourceData("LoginPanel").deps);
            CharacterResourceManager characters = new CharacterResourceManager();
            Assert.Equal("Character/hero_characterBase.assetbundle", characters.GetAssetPath("hero_characterBase"));
            Assert.Null(new ItemDataManager().GetResourceData("villain"));
            Assert.Null(new ParticleManager().GetParticleResourceData("fx_none"));
            Assert.Null(new UIDataManager().GetUIResourceData("NoPanel"));
            Assert.Equal("", characters.GetNPCAssetPath("hero_characterBase"));

            // In resource mode there are no bundle configs: every answer is null.
            Client_Main.IsLoadByResource = true;
            Assert.Null(new ItemDataManager().GetResourceData("hero"));
            Assert.Equal("", new CharacterResourceManager().GetAssetPath("hero_characterBase"));
        }
    }

    [Fact]
    public void TextureComesFromResourcesOrABundleAndIsDisposed()
    {
        using (BundleWorld w = new BundleWorld())
        {
            TextureManager textures = new TextureManager();
            UITexture first = new GameObject("first").AddComponent<UITexture>();
            UITexture second = new GameObject("second").AddComponent<UITexture>();
            Client_Main.IsLoadByResource = true;
            w.World.Write("Resources/UI/bg.png", "");
            textures.loadTexture("UI/bg", first, true);
            Assert.Equal("bg", first.mainTexture.name);
            Assert.Equal(1, first.width);

            Client_Main.IsLoadByResource = false;
            w.Add("UI/card.assetbundle", "card.png", "");
            textures.loadTexture("UI/card", first, false, false, false);
            Assert.Equal("bg", first.mainTexture.name);
            w.Frames(1);
            Assert.Equal("card", first.mainTexture.name);
            textures.loadTexture("UI/card", second);
            Assert.Same(first.mainTexture, second.mainTexture);

            textures.DisposeTexture("UI/card");
            w.Frames(5);
            UITexture third = new GameObject("third").AddComponent<UITexture>();
            textures.loadTexture("UI/card", third);
            Assert.Null(third.mainTexture);
            w.Frames(1);
            Assert.Equal("card", third.mainTexture.name);
        }
    }

    [Fact]
    public void PreLoaderLoadsEffectsOneByOneThenCallsBack()
    {
        using (BundleWorld w = new BundleWorld())
        {
            w.Add("Effect/fx_a.assetbundle", "fx_a.prefab", "");
            w.Add("Effect/fx_b.assetbundle", "fx_b.prefab", "");
            ResourcePreLoader loader = new ResourcePreLoader(ResourcePreLoaderType.Effect);
            loader.addStr("Effect/fx_a.assetbundle");
            loader.addStr("Effect/fx_b.assetbundle");
            int done = 0;
            loader.loadcomplete = () => done++;
            loader.Load();
            Assert.Equal(new[] { "Effect/fx_b.assetbundle" }, loader.resPaths);

            EngineLoop.RunUntil(() => done > 0, 20);
            w.Frames(3);
            Assert.Equal(1, done);
            Assert.Null(loader.resPaths);
            Dictionary<string, List<GameObject>> pool = Singleton<ResourceManager>.Instance.EffectPool.prefabPools;
            Assert.Equal(new[] { "fx_a", "fx_b" }, pool.Keys.OrderBy(k => k));
            Assert.False(pool["fx_a"][0].activeSelf);
            Assert.Contains("Special effect cache \nfx_a\nfx_b\n", w.Manager.ListLoadedAssets());
        }
    }
}

public class AssetBundleRuleTests
{
    [Fact]
    public void ALoadedOrQueuedBundleIsSharedByLaterRequests()
    {
        using (BundleWorld w = new BundleWorld())
        {
            foreach (string n in new[] { "x", "y", "z" }) w.Add(n + ".assetbundle", n + ".txt", n);
            List<string> calls = new List<string>();
            AssetBundleInfo x = w.Manager.GetAsset("x.assetbundle", i => calls.Add("x"));
            w.Manager.GetAsset("y.assetbundle", i => calls.Add("y1"), AssetQuality.Low);
            w.Manager.GetAsset("z.assetbundle", i => calls.Add("z"), AssetQuality.Plain);
            AssetBundleInfo y = w.Manager.GetAsset("y.assetbundle", i => calls.Add("y2"), AssetQuality.High);
            w.Frames(3);
            Assert.Equal(new[] { "x", "y1", "y2", "z" }, calls);
            Assert.Equal(2, y.refCount);

            Assert.Same(x, w.Manager.GetAsset("x.assetbundle", i => calls.Add("x again")));
            Assert.Equal("x again", calls.Last());
            Assert.Equal(2, x.refCount);
        }
    }

    [Fact]
    public void MaxThreadNumIsClampedAndThatManyLoadAtOnce()
    {
        using (BundleWorld w = new BundleWorld())
        {
            AssetBundleManager.SetMaxThreadNum(0);
            Assert.Equal(1, w.Manager.GetMaxThreadNum());
            AssetBundleManager.SetMaxThreadNum(8);
            Assert.Equal(4, w.Manager.GetMaxThreadNum());
            AssetBundleManager.SetMaxThreadNum(2);
            foreach (string n in new[] { "a", "b", "c" }) w.Add(n + ".assetbundle", n + ".txt", n);
            AssetBundleInfo[] infos = new[] { "a", "b", "c" }.Select(n => w.Manager.GetAsset(n + ".assetbundle", null)).ToArray();
            w.Frames(1);
            Assert.Equal(new[] { true, true, false }, infos.Select(i => i.isDone));
        }
    }

    [Fact]
    public void DefaultBundlesStayAndOutsideUpdateModeThePackagedFolderIsRead()
    {
        using (BundleWorld w = new BundleWorld())
        {
            w.Add("font.assetbundle", "font.ttf", "");
            AssetBundleInfo font = w.Manager.GetAsset("font.assetbundle", null, AssetQuality.High, false, true);
            w.Frames(1);
            font.refCount--;
            font.refCount--;
            Assert.Equal(0, font.refCount);
            w.Frames(5);
            Assert.Equal("font.assetbundle", font.url);
            Assert.IsType<Font>(font.mainAsset);

            GameSetting.IsUpdateCode = false;
            string packaged = Path.Combine(w.World.Assets, "StreamingAssets", "AssetBundles", "Android", "plain.assetbundle");
            Directory.CreateDirectory(Path.GetDirectoryName(packaged));
            File.WriteAllBytes(packaged, BundleFiles.Zip("plain.txt", "packaged"));
            AssetBundleInfo plain = w.Manager.GetAsset("plain.assetbundle", null);
            w.Frames(1);
            Assert.Equal("packaged", ((TextAsset)plain.mainAsset).text);
        }
    }

    [Fact]
    public void ABatchReportsOnlyFromCreateEnd()
    {
        using (BundleWorld w = new BundleWorld())
        {
            w.Add("a.assetbundle", "a.txt", "a");
            w.Manager.GetAsset("a.assetbundle", null);
            w.Frames(1);
            int calls = 0;
            AssetBundleDep batch = w.Manager.CreateBatchAsset(b => calls++);
            AssetBundleInfo a = w.Manager.AddAsset2Batch(batch, "a.assetbundle");
            Assert.Null(w.Manager.AddAsset2Batch(batch, ""));
            Assert.Equal(0, calls);
            batch.CreateEnd();
            Assert.Equal(1, calls);
            Assert.Equal(1, batch.assetCount);

            int emptyCalls = 0;
            w.Manager.CreateBatchAsset(b => emptyCalls++).CreateEnd();
            Assert.Equal(1, emptyCalls);
        }
    }

    [Fact]
    public void AnEffectLoadsWithTheBundlesTheEffectTableNames()
    {
        using (BundleWorld w = new BundleWorld())
        {
            w.StartConfigs(BundleFiles.GlobalConfig(), BundleFiles.Zip("Font.ttf", ""));
            BundleWorld.Renew<ParticleManager>();
            w.Add("Effect/fx_levelup.assetbundle", "fx_levelup.prefab", "");
            w.Add("Effect/fx_shared.assetbundle", "fx_shared.mat", "");
            AssetBundleDep effect;
            Singleton<ResourceManager>.Instance.LoadEffectAsyn("Effect/fx_levelup.assetbundle", Singleton<ResourceManager>.Instance.LoadResourceComplete, out effect);
            Assert.Equal(new[] { "Effect/fx_shared.assetbundle" }, effect.GetDeps().Select(i => i.url));
            EngineLoop.RunUntil(() => effect.isDone, 20);
            Assert.True(Singleton<ResourceManager>.Instance.EffectPool.prefabPools.ContainsKey("fx_levelup"));
            Assert.Equal(0, effect.GetDeps()[0].refCount);
        }
    }

    [Fact]
    public void AFailedEffectIsSkippedByThePreloadAndDisposeHandsPendingLoadsOver()
    {
        using (BundleWorld w = new BundleWorld())
        {
            w.Add("Effect/fx_gone.assetbundle", (byte[])null);
            w.Add("Effect/fx_c.assetbundle", "fx_c.prefab", "");
            w.Add("Effect/fx_d.assetbundle", "fx_d.prefab", "");
            Dictionary<string, List<GameObject>> pool = Singleton<ResourceManager>.Instance.EffectPool.prefabPools;
            ResourcePreLoader skipped = new ResourcePreLoader(ResourcePreLoaderType.Effect);
            skipped.addStr("Effect/fx_gone.assetbundle");
            skipped.addStr("Effect/fx_c.assetbundle");
            bool done = false;
            skipped.loadcomplete = () => done = true;
            skipped.Load();
            w.Frames(5);
            Assert.True(done);
            Assert.Null(skipped.resPaths);
            Assert.True(pool.ContainsKey("fx_c"));

            done = false;
            ResourcePreLoader disposed = new ResourcePreLoader(ResourcePreLoaderType.Effect);
            disposed.addStr("Effect/fx_d.assetbundle");
            disposed.loadcomplete = () => done = true;
            disposed.Load();
            disposed.Dispose();
            w.Frames(5);
            Assert.False(done);
            Assert.True(pool.ContainsKey("fx_d"));
        }
    }

    [Fact]
    public void ASpawnedCharacterIsKeptAsTheModelOfItsName()
    {
        using (BundleWorld w = new BundleWorld())
        {
            ResourceManager resources = Singleton<ResourceManager>.Instance;
            GameObject built = new GameObject("hero");
            GameObject first = resources.SpawnCharacter(built);
            GameObject second = resources.GetCharacter("hero");
            Assert.True(first.activeSelf && second.activeSelf && !built.activeSelf);
            Assert.Equal(new[] { "hero", "hero" }, new[] { first.name, second.name });
            Assert.NotSame(first, second);
            Assert.Null(resources.GetCharacter("villain"));

            resources.UnInitialize();
            w.Frames(1);
            Assert.True(built == null);
            Assert.Null(resources.GetCharacter("hero"));
        }
    }

    [Fact]
    public void AMissingTextureLeavesTheWidgetAsItWas()
    {
        using (BundleWorld w = new BundleWorld())
        {
            TextureManager textures = new TextureManager();
            UITexture icon = new GameObject("icon").AddComponent<UITexture>();
            Client_Main.IsLoadByResource = true;
            textures.loadTexture("UI/late", icon);
            w.World.Write("Resources/UI/late.png", "");
            textures.loadTexture("UI/late", icon);
            Assert.Null(icon.mainTexture);

            Client_Main.IsLoadByResource = false;
            w.Add("UI/gone.assetbundle", (byte[])null);
            textures.loadTexture("UI/gone", icon, false, true);
            w.Frames(2);
            Assert.Null(icon.mainTexture);
            Assert.Empty(w.World.Errors);
        }
    }
}
