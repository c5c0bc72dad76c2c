// The example host: does the engine's part of starting the game. It starts the server stand-in on a
// free loopback port, points the init address at it, sets the Application paths, creates "UI Root"
// and the object with Launch (or IphoneLaunch with --ios), pumps frames until the client runs,
// runs some frames more, quits and prints what happened. Exit code 0 when the client started.
// --bundle starts in bundle mode (Launch.LoadByResource false): the resource configs and the preloaded
// bundles come from the asset bundles (GlobalConfig.assetbundle, Font.assetbundle); then each character
// builder builds the shipped model from the Character bundles.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Server;
using UnityEngine;

static class Program
{
    const float Step = 1f / 30f;

    static int Main(string[] args)
    {
        bool ios = args.Contains("--ios");
        bool bundle = args.Contains("--bundle");
        string assets = FindAssets();
        string persistent = Path.Combine(Path.GetTempPath(), "game-example-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(persistent);

        using (GameServer server = new GameServer(Path.Combine(assets, "CDN")))
        {
            Application.dataPath = assets;
            if (ios)
            {
                // The init address comes from iosconfig.txt: a copy of the assets names this run's server.
                Application.dataPath = CopyAssets(assets, Path.Combine(persistent, "Assets"));
                string config = Path.Combine(Application.dataPath, "StreamingAssets", "iosconfig.txt");
                File.WriteAllText(config, File.ReadAllText(config).Replace("http://127.0.0.1/init", server.InitUrl));
            }
            Application.persistentDataPath = persistent;
            Application.platform = RuntimePlatform.Android;
            GameURL.getURL = server.InitUrl;
            Console.WriteLine("server stand-in at " + server.BaseUrl + ", assets " + Application.dataPath);

            new GameObject("UI Root");
            GameObject root = new GameObject(ios ? "IphoneLaunch" : "Launch");
            root.SetActive(false);
            if (ios)
            {
                IphoneLaunch launch = root.AddComponent<IphoneLaunch>();
                launch.developType = (int)DevelopMode.developType_Computer;
                launch.hasDebug = true;
                launch.LoadByResource = !bundle;
            }
            else
            {
                Launch launch = root.AddComponent<Launch>();
                launch.publish = false;
                launch.developType = (int)DevelopMode.developType_Computer;
                launch.hasDebug = true;
                launch.LoadByResource = !bundle;
            }
            root.SetActive(true);

            bool started = EngineLoop.RunUntil(() => Singleton<Client>.Instance.inited, 3000, Step);
            ResourceConfigManager configs = Singleton<ResourceConfigManager>.Instance;
            if (bundle && started) EngineLoop.RunUntil(() => configs.font != null, 300, Step);
            for (int i = 0; i < 30 && started; i++) EngineLoop.RunFrame(Step);

            Console.WriteLine();
            Console.WriteLine("client started: " + started + " after " + Time.frameCount + " frames");
            Console.WriteLine("init requests: " + server.FormsTo("init").Count + ", cdn: " + GameURL.cdn);
            Console.WriteLine("statistics steps: " + string.Join(",", server.FormsTo("stat").Select(f => f["step"])));
            Console.WriteLine("resource versions: " + string.Join(", ", GameSetting.ResVersionDic.Select(e => e.Key + " " + e.Value.Md5 + (e.Value.InCache == 1 ? " (cache)" : ""))));
            Console.WriteLine("client main loop steps: " + Singleton<Client>.Instance.step);
            if (bundle)
            {
                string[] tables = { AssetPathSetting.ITEM_RES_CONFIG_NAME, AssetPathSetting.EFFECT_RES_CONFIG_NAME, AssetPathSetting.UI_RES_CONFIG_NAME, AssetPathSetting.CHARACTER_RES_CONFIG_NAME };
                Console.WriteLine("bundle mode: resource configs " + string.Join(", ", tables.Where(t => configs.GetConfig(t) != null)) + "; font " + (configs.font != null ? configs.font.name : "none"));
                Console.WriteLine("bundles loaded: " + AssetBundleManager.instance.ListLoadedAssets().Split('\n')[0]);
                foreach (string line in BuildCharacters()) Console.WriteLine(line);
            }
            Application.Quit();
        }
        try { Directory.Delete(persistent, true); } catch (IOException) { }
        return Singleton<Client>.Instance.inited ? 0 : 1;
    }

    /// <summary>Builds the shipped model with each builder (the NPC "304009", the player "hero", the
    /// weapon and the wing "hero"), and again with a second builder, which finds the pieces in its cache.</summary>
    static IEnumerable<string> BuildCharacters()
    {
        CharacterBuilder[] builders = { new NPCBuilder(), new PlayerBuilder(), new WeaponBuilder(), new WingBuilder(), new NPCBuilder(), new PlayerBuilder(), new WeaponBuilder(), new WingBuilder() };
        string[] ids = { "304009", "hero", "hero", "hero" };
        for (int i = 0; i < builders.Length; i++)
        {
            // The bundles given back by the builds before are unloaded meanwhile: what is not cached loads anew.
            for (int f = 0; f < 20; f++) EngineLoop.RunFrame(Step);
            bool done = false;
            builders[i].OnLoadComplete = b => done = true;
            int start = Time.frameCount;
            builders[i].CreateWithConfig(ids[i % 4]);
            EngineLoop.RunUntil(() => done, 100, Step);
            GameObject built = done ? builders[i].Generate() : null;
            string what = built == null ? "not built" : "\"" + built.name + "\" with clips "
                + string.Join(", ", new[] { "idle", "run" }.Where(c => built.GetComponent<Animation>().GetClip(c) != null))
                + " and material " + built.GetComponentInChildren<SkinnedMeshRenderer>().materials[0].name;
            yield return builders[i].GetType().Name + " " + ids[i % 4] + (i < 4 ? ": " : " again: ") + what + " after " + (Time.frameCount - start) + " frames";
        }
    }

    static string FindAssets()
    {
        for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
        {
            if (Directory.Exists(Path.Combine(d.FullName, "Assets")) && File.Exists(Path.Combine(d.FullName, "Game.csproj")))
                return Path.Combine(d.FullName, "Assets");
        }
        return Path.GetFullPath("Assets");
    }

    static string CopyAssets(string from, string to)
    {
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(to, Path.GetRelativePath(from, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
        return to;
    }
}
