/*
 * Exercises several small scene components by sending each one the engine messages it answers to
 * and checking the state it changes. The components are the collision relay, the stone that turns
 * at walls, the Android bar hiding with its screen resize, the delayed memory log, and
 * PerformanceInit with its unseen-object check, debug keys and player movement. Every test runs
 * inside a fresh GameWorld. Tests that need time pass it with EngineLoop.RunFrame, and some
 * restore the static settings they changed in a finally block.
 */
using System.Collections.Generic;
using System.Linq;
using LuaInterface;
using UnityEngine;
using Xunit;

public class SceneToolTests
{
    static Collider Body(string name)
    {
        return new GameObject(name).AddComponent<Collider>();
    }

    [Fact]
    public void CollisionListenerRelaysTriggerAndCollisionMessages()
    {
        using (GameWorld world = new GameWorld())
        {
            Collider a = Body("a"), b = Body("b");
            CollisionListener listener = CollisionListener.Get(a.gameObject);
            // Get adds the listener once and returns the same component on every later call.
            Assert.Same(listener, CollisionListener.Get(a.gameObject));
            List<string> seen = new List<string>();
            // Collision callbacks receive a Collision and read the other body's transform name,
            // while trigger callbacks receive the Collider itself.
            listener.onCollisionEnter = c => seen.Add("enter " + c.transform.name);
            listener.onCollisionStay = c => seen.Add("stay " + c.transform.name);
            listener.onCollisionExit = c => seen.Add("exit " + c.transform.name);
            listener.onTriggerEnter = c => seen.Add("trigger enter " + c.name);
            listener.onTriggerStay = c => seen.Add("trigger stay " + c.name);
            listener.onTriggerExit = c => seen.Add("trigger exit " + c.name);

            foreach (string phase in new[] { "Enter", "Stay", "Exit" }) Collider.Touch(a, b, phase);
            // Once b is a trigger, its touches reach a's listener as trigger messages that still
            // name b.
            b.isTrigger = true;
            foreach (string phase in new[] { "Enter", "Stay", "Exit" }) Collider.Touch(b, a, phase);
            listener.onTriggerEnter = null;
            // With the enter handler removed, this trigger enter must add nothing and log no
            // error, which the Errors check below confirms.
            Collider.Touch(a, b, "Enter");
            Assert.Equal(new[] { "enter b", "stay b", "exit b", "trigger enter b", "trigger stay b", "trigger exit b" }, seen);

            // An object without a collider still gets a listener.
            Assert.NotNull(CollisionListener.Get(new GameObject("bare")));
            Assert.Empty(world.Errors);
        }
    }

    [Fact]
    public void StoneTurnsOnceAtEachWallAndStopsOnTheLastPlane()
    {
        using (new GameWorld())
        using (LuaState L = new LuaState())
        {
            // The stop callback counts its calls in a Lua global, which is read back at the end.
            L.DoString("stops = 0 function onStop() stops = stops + 1 end");
            Collider stone = Body("stone");
            Rigidbody body = stone.gameObject.AddComponent<Rigidbody>();
            StoneCheckComponent check = stone.gameObject.AddComponent<StoneCheckComponent>();
            check.addStopCallBack(L.GetFunction("onStop"));
            Collider wall = Body("Wall"), three = Body("three"), last = Body("LastPlane"), other = Body("Floor");

            // A body named neither as a wall nor as a plane leaves the velocity untouched.
            Collider.Touch(stone, other, "Enter");
            Assert.Equal(Vector3.zero, body.velocity);
            // Each wall sets the velocity to rightV on the first contact only. A second contact
            // with the same wall leaves the zeroed velocity as it is.
            foreach (Collider c in new[] { wall, three })
            {
                Collider.Touch(stone, c, "Enter");
                Assert.Equal(check.rightV, body.velocity);
                body.velocity = Vector3.zero;
                Collider.Touch(stone, c, "Enter");
                Assert.Equal(Vector3.zero, body.velocity);
            }
            body.velocity = new Vector3(1, 2, 3);
            // The last plane halts the stone whatever its speed, disables the check and calls the
            // Lua callback once. Lua numbers come back as double.
            Collider.Touch(stone, last, "Enter");
            Assert.Equal(Vector3.zero, body.velocity);
            Assert.False(check.enabled);
            Assert.Equal(1.0, L.DoString("return stops")[0]);
        }
    }

    [Fact]
    public void HideAndroidButtonsReachesTheBridgeAndResizesOnHuaweiOnly()
    {
        using (new GameWorld())
        {
            // Calls is a static log of Java calls; it is emptied so the assertions see only this
            // test's calls.
            AndroidJavaObject.Calls.Clear();
            HideAndroidButtons hide = new GameObject("sdk").AddComponent<HideAndroidButtons>();
            try
            {
                // Neither turning the mode on nor gaining focus reaches Java before hideBar has
                // run once.
                hide.TurnImmersiveModeOn();
                hide.SendMessage("OnApplicationFocus", true);
                Assert.Empty(AndroidJavaObject.Calls);

                Screen.SetResolution(1920, 1080, true);
                // hideBar passes a runnable to the activity's UI thread, and the runnable sets the
                // decor view's visibility. That call is therefore logged last, with runOnUiThread
                // just before it.
                hide.hideBar();
                const string view = "com.unity3d.player.UnityPlayer.currentActivity.getWindow().getDecorView()";
                Assert.Equal(view + ".setSystemUiVisibility(4102)", AndroidJavaObject.Calls.Last());
                // The view is changed from the runnable handed to the activity's UI thread.
                Assert.Equal("com.unity3d.player.UnityPlayer.currentActivity.runOnUiThread(UnityEngine.AndroidJavaRunnable)", AndroidJavaObject.Calls[AndroidJavaObject.Calls.Count - 2]);
                Assert.Contains(view, AndroidJavaObject.Calls);
                Assert.Equal(1920, Screen.currentResolution.width);
                // Losing and regaining focus after hideBar applies the visibility again, which
                // makes two setSystemUiVisibility calls in all.
                hide.SendMessage("OnApplicationFocus", false);
                hide.SendMessage("OnApplicationFocus", true);
                Assert.Equal(2, AndroidJavaObject.Calls.Count(c => c.EndsWith("setSystemUiVisibility(4102)")));

                // The SDK callback resizes only on the device flagged by SystemGlobalSetting, so
                // the width stays 1920 here.
                hide.SendMessage("sdkCallBack", "hideBar");
                Assert.Equal(1920, Screen.currentResolution.width);
                // Initialize reads the device model, so it must run again after the model changes
                // for the flag to follow.
                SystemInfo.deviceModel = "HUAWEI MLA-AL10";
                SystemGlobalSetting.Instance.Initialize();
                hide.SendMessage("sdkCallBack", "other");
                Assert.Equal(1920, Screen.currentResolution.width);
                // On the flagged device, only a "hideBar" callback shrinks the width by one, from
                // 1920 to 1919, and the height stays the same.
                hide.SendMessage("sdkCallBack", "hideBar");
                Assert.Equal(1919, Screen.currentResolution.width);
                Assert.Equal(1080, Screen.currentResolution.height);
            }
            finally
            {
                // The device model, the flag and the resolution are static, and they would
                // otherwise carry into later tests.
                SystemInfo.deviceModel = "PC";
                SystemGlobalSetting.IsHuaWei = false;
                Screen.SetResolution(1280, 720, true);
            }
        }
    }

    [Fact]
    public void MemoryButtonUnloadsAndLogsTheAllocatedMemoryTwoSecondsLater()
    {
        using (GameWorld world = new GameWorld())
        {
            new GameObject("memory").AddComponent<MemoryTest>();
            EngineLoop.RunFrame(0.5f);
            GUI.Press("我是一个按钮");
            // Four frames of 0.5 s bring time to two seconds after the press, with nothing logged
            // yet.
            for (int i = 0; i < 4; i++) EngineLoop.RunFrame(0.5f);
            Assert.Empty(world.Errors);
            // By five seconds after the press exactly one message has been logged: the memory in
            // megabytes, parsed with the current culture.
            for (int i = 0; i < 6; i++) EngineLoop.RunFrame(0.5f);
            float megabytes = float.Parse(Assert.Single(world.Errors), System.Globalization.CultureInfo.CurrentCulture);
            Assert.InRange(megabytes, 0.01f, 100000f);
        }
    }

    static GameObject Rock(string name, string shader)
    {
        GameObject go = new GameObject(name);
        // Each rock gets a shared material with the named shader, which PerformanceInit later
        // swaps out and restores.
        go.AddComponent<Renderer>().sharedMaterial = new Material(Shader.Find(shader));
        return go;
    }

    /// <summary>
    /// ShaderOf reads renderer.material, so it reports the shader now on the renderer.
    /// </summary>
    static string ShaderOf(GameObject go) { return go.renderer.material.shader.name; }

    /// <summary>One frame with the key pressed for it.</summary>
    static void Press(KeyCode key)
    {
        Input.SetKey(key, true);
        EngineLoop.RunFrame(0.1f);
        Input.SetKey(key, false);
    }

    [Fact]
    public void PerformanceInitMovesThePlayerAndFindsTheObjectsNotSeen()
    {
        using (GameWorld world = new GameWorld())
        {
            GameObject cam = new GameObject("Main Camera", typeof(Camera));
            cam.tag = "MainCamera";
            cam.GetComponent<Camera>().targetTexture = new RenderTexture(8, 4, 24);
            GameObject rockA = Rock("rockA", "Diffuse"), rockB = Rock("rockB", "Diffuse"), water = Rock("water", "Custom/distortadd"), rockC = Rock("rockC", "Diffuse");
            PerformanceInit init = new GameObject("player").AddComponent<PerformanceInit>();
            init.un_show_gameobject_list = new List<GameObject>();
            // Three frames let PerformanceInit register the renderers, give the rocks ids in
            // creation order and swap in the unseen material.
            for (int i = 0; i < 3; i++) EngineLoop.RunFrame(0.1f);

            // Every renderer but the distortion ones now draws with the unseen material.
            Assert.Equal(new[] { "Performance/SceneIdUnShow", "Performance/SceneIdUnShow", "Custom/distortadd", "Performance/SceneIdUnShow" }, new[] { rockA, rockB, water, rockC }.Select(ShaderOf));
            Assert.True(cam.GetComponent<PerformanceCameraFollow>().CanUpdate);

            // The id camera's read-back shows rockA (id 1) at one pixel: it gets its own material back.
            Camera ids = GameObject.Find("SceneIdCamera").GetComponent<Camera>();
            // The id camera's texture is expected to hold 4*2 pixels, against the main camera's 8
            // by 4.
            Assert.Equal(4 * 2, ids.targetTexture.width * ids.targetTexture.height);
            // The first pixel is all zero, and the second carries id 1 in its blue byte, which is
            // rockA's.
            ids.targetTexture.Draw(new[] { new Color32(0, 0, 0, 0), new Color32(0, 0, 1, 0) });
            EngineLoop.RunFrame(0.1f);
            Assert.Equal("Diffuse", ShaderOf(rockA));
            Assert.Equal("Performance/SceneIdUnShow", ShaderOf(rockB));
            Assert.True(Performance.Instance.CheckCurrentRenderObject(rockA.GetInstanceID()));
            Assert.False(Performance.Instance.CheckCurrentRenderObject(rockB.GetInstanceID()));
            // water is added by hand to show that N rebuilds the list rather than appending to it.
            // Afterwards the list holds only rockB and rockC, the rocks not seen.
            init.un_show_gameobject_list.Add(water);
            Press(KeyCode.N);
            Assert.Equal(new[] { rockB, rockC }, init.un_show_gameobject_list);

            // Closing puts every material back; opening again hides the unseen ones.
            init.enabled_check = false;
            EngineLoop.RunFrame(0.1f);
            Assert.Equal("Diffuse", ShaderOf(rockB));
            init.enabled_check = true;
            EngineLoop.RunFrame(0.1f);
            Assert.Equal("Performance/SceneIdUnShow", ShaderOf(rockB));

            // A new scene id registers the objects anew (rockA 1, rockB 2, rockC 3) with their own
            // materials, under a new id camera whose read-back gives them back when seen.
            Performance.Instance.Initialize("2");
            EngineLoop.RunFrame(0.1f);
            // water keeps its distortion shader and stays out of the new registration.
            Assert.Equal(new[] { "Performance/SceneIdUnShow", "Performance/SceneIdUnShow", "Performance/SceneIdUnShow" }, new[] { rockA, rockB, rockC }.Select(ShaderOf));
            // The id camera is looked up again because Initialize created a new one, and id 2 in
            // the blue byte marks rockB as seen.
            GameObject.Find("SceneIdCamera").GetComponent<Camera>().targetTexture.Draw(new[] { new Color32(0, 0, 2, 0) });
            EngineLoop.RunFrame(0.1f);
            Assert.Equal("Diffuse", ShaderOf(rockB));

            // With an unseen object destroyed, closing still gives the others their materials and
            // opening hides them again.
            Object.DestroyImmediate(rockA);
            // rockA is destroyed while hidden, and the toggles below must skip it without logging
            // an error.
            init.enabled_check = false;
            EngineLoop.RunFrame(0.1f);
            Assert.Equal("Diffuse", ShaderOf(rockC));
            init.enabled_check = true;
            EngineLoop.RunFrame(0.1f);
            Assert.Equal("Performance/SceneIdUnShow", ShaderOf(rockC));
            Assert.Empty(world.Errors);

            // M switches the depth view on (the main camera off) and off again.
            Press(KeyCode.M);
            // Press holds M for a single frame, and each press switches between the main camera
            // and a camera named unshowCamera.
            Assert.False(cam.GetComponent<Camera>().enabled);
            Assert.NotNull(GameObject.Find("unshowCamera"));
            Press(KeyCode.M);
            Assert.True(cam.GetComponent<Camera>().enabled);
            Assert.Null(GameObject.Find("unshowCamera"));

            // Keys move the player at speed 8, diagonals no faster; at the nav mesh's edge it slides along.
            Transform player = init.transform;
            Input.SetKey(KeyCode.D, true);
            Input.SetKey(KeyCode.UpArrow, true);
            EngineLoop.RunFrame(0.1f);
            // At speed 8 for 0.1 s the player moves 0.8 units along the normalized diagonal, about
            // 0.566 on x and on z.
            Vector3 step = new Vector3(1, 0, 1).normalized * 0.8f;
            Assert.True(step == player.position);
            // The area now ends at x = -10 + 10.9 = 0.9. The next step would reach x of about
            // 1.13, so x stays at 0.566 while z advances to about 1.131.
            NavMesh.area = new Rect(-10, -10, 10.9f, 20);
            try
            {
                EngineLoop.RunFrame(0.1f);
                Assert.True(new Vector3(step.x, 0, 2 * step.z) == player.position, player.position.ToString("F4"));
            }
            finally
            {
                // NavMesh.area and the keys are static, and resetting them keeps later tests from
                // moving on a clipped area or with keys held down.
                NavMesh.area = null;
                Input.SetKey(KeyCode.D, false);
                Input.SetKey(KeyCode.UpArrow, false);
            }
        }
    }
}
