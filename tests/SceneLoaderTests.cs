/*
 * Drives SceneLoader through a full level change and records the order of its two callbacks. The
 * first OnUpdate starts the load through the empty scene and already clears the registered bones
 * and the pooled character. Frames then run until the level and its preloaded object are in. A
 * later OnUpdate and ten frames release the preload, and no further callback may fire.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SceneLoaderTests
{
    class LevelListener : MonoBehaviour
    {
        public readonly List<int> levels = new List<int>();
        void OnLevelWasLoaded(int level) { levels.Add(level); }
    }

    [Fact]
    public void SceneLoaderGoesThroughTheEmptySceneAndThePreloadsToTheNewLevel()
    {
        using (BundleWorld w = new BundleWorld())
        {
            // The scene config keyed "town" names the music, the level's bundle and one preload
            // bundle, and the loader takes all three from it.
            string town = "{\"mMusicPath\":\"Music/town\",\"mSceneData\":{\"mPath\":\"Scene/town.assetbundle\"},\"mPreloadObjs\":[{\"mPath\":\"Scene/tree.assetbundle\"}]}";
            w.StartConfigs(BundleFiles.GlobalConfig(new[] { new[] { "town", town } }), BundleFiles.Zip("Font.ttf", ""));
            w.Add("Scene/town.assetbundle", "town.unity", "");
            w.Add("Scene/tree.assetbundle", "tree.prefab", "");
            Singleton<NPCBuilderManager>.Instance.AddNPCBone("guard", new Material(""));
            Singleton<CharacterBuilderManager>.Instance.AddPlayerBone("hero", new Material(""));
            Singleton<ResourceManager>.Instance.SpawnCharacter(new GameObject("pooled"));
            GameObject old = new GameObject("old level");
            LevelListener listener = new GameObject("listener").AddComponent<LevelListener>();
            GameObject camera = new GameObject("camera", typeof(Camera)) { tag = "MainCamera" };
            // The listener and camera survive the level loads, so any change to them comes from
            // the loader itself.
            Object.DontDestroyOnLoad(listener);
            Object.DontDestroyOnLoad(camera);

            SceneLoader loader = new SceneLoader();
            List<string> steps = new List<string>();
            loader.OnStartLoadEmptyHandler = () => steps.Add("empty");
            // The handler records the progress and whether the tree preload is loaded at the
            // moment the level completes; these must be 0.90 and True.
            loader.OnLoadLevelCompleteHandler = () => steps.Add("level " + loader.progress.ToString("0.00") + " " + w.Manager.ListLoadedAssets().Contains("tree"));
            loader.Start("town");
            loader.OnUpdate();
            Assert.Equal(new[] { "empty" }, steps);
            Assert.Null(NPCBuilderManager.Instance.GetNPCBone("guard"));
            Assert.Null(CharacterBuilderManager.Instance.GetPlayerBone("hero"));
            Assert.Null(Singleton<ResourceManager>.Instance.GetCharacter("pooled"));

            // Up to 40 frames of 1/30 s are allowed, and the loop stops as soon as the second
            // callback arrives.
            for (int i = 0; i < 40 && steps.Count < 2; i++)
            {
                EngineLoop.RunFrame(1f / 30f);
                loader.OnUpdate();
            }
            Assert.Equal(new[] { "empty", "level 0.90 True" }, steps);
            Assert.True(old == null);
            // Level 0 is the empty scene, which loads first; level 1 is the town.
            Assert.Equal(new[] { 0, 1 }, listener.levels);
            Assert.False(camera.activeSelf);
            Assert.Equal("Music/town", loader.SceneMusic);

            // Once the level is complete the preloaded tree is released, so ten frames later it is
            // gone from the loaded assets, and further updates raise no more callbacks.
            loader.OnUpdate();
            w.Frames(10);
            Assert.DoesNotContain("tree", w.Manager.ListLoadedAssets());
            loader.OnUpdate();
            Assert.Equal(2, steps.Count);
            // Errors for bundle files are tolerated, but any other logged error fails the test.
            Assert.Empty(w.World.Errors.FindAll(e => !e.EndsWith(".assetbundle")));
        }
    }
}
