using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The small interface behaviours: the moving sprite, render-queue sorting, particle clipping,
/// swipe paging and the model shown in a texture.</summary>
public class WidgetTests
{
    [Fact]
    public void MoveSpriteEffectMovesBackAndForthUntilDisabled()
    {
        using (GameWorld world = new GameWorld())
        {
            GameObject go = new GameObject("arrow");
            go.transform.localPosition = new Vector3(10f, 20f, 0f);
            UIMoveSpriteEffect effect = go.AddComponent<UIMoveSpriteEffect>();
            // A zero-length frame lets the component start before StartMove is called.
            EngineLoop.RunFrame(0f);
            effect.StartMove(1, 1);
            List<float> ys = new List<float>();
            for (int i = 0; i < 5; i++)
            {
                EngineLoop.RunFrame(0.5f);
                ys.Add(go.transform.localPosition.y);
            }
            // With 0.5 s frames y goes down 0.5 each frame from 20 to 19, turns and climbs back to
            // 20, then starts down again: one unit per second over a one-unit span, with x
            // untouched.
            Assert.Equal(new[] { 19.5f, 19f, 19.5f, 20f, 19.5f }, ys);
            Assert.Equal(10f, go.transform.localPosition.x);
            Assert.Empty(world.Errors);
        }
    }

    [Fact]
    public void MoveSpriteRulesAxisSignAndStopOnDisable()
    {
        using (GameWorld world = new GameWorld())
        {
            GameObject go = new GameObject("arrow");
            UIMoveSpriteEffect effect = go.AddComponent<UIMoveSpriteEffect>();
            // Code 4 moves along +x, giving 0.25 after a 0.25 s frame.
            effect.StartMove(4, -1);
            EngineLoop.RunFrame(0.25f);
            Assert.Equal(new Vector3(0.25f, 0f, 0f), go.transform.localPosition);
            go.SetActive(false);
            EngineLoop.RunFrame(0.25f);
            // The position is unchanged after re-enabling, so disabling stops the movement and
            // enabling does not resume it.
            go.SetActive(true);
            EngineLoop.RunFrame(0.25f);
            Assert.Equal(new Vector3(0.25f, 0f, 0f), go.transform.localPosition);
            GameObject right = new GameObject("right"), down = new GameObject("down");
            // Codes 2 and 3 move along +x and +y respectively.
            right.AddComponent<UIMoveSpriteEffect>().StartMove(2, -1);
            down.AddComponent<UIMoveSpriteEffect>().StartMove(3, -1);
            EngineLoop.RunFrame(0.25f);
            Assert.Equal(new[] { new Vector3(0.25f, 0f, 0f), new Vector3(0f, 0.25f, 0f) }, new[] { right.transform.localPosition, down.transform.localPosition });
        }
    }

    static Renderer NewRenderer(GameObject parent)
    {
        GameObject go = new GameObject("fx");
        go.transform.parent = parent.transform;
        Renderer r = go.AddComponent<Renderer>();
        // A fresh material starts at render queue 2000, which stays in place while the widget has
        // no draw call.
        r.sharedMaterial = new Material("");
        return r;
    }

    [Fact]
    public void SortBehaviorTakesTheQueueOfTheWidgetsDrawCall()
    {
        using (GameWorld world = new GameWorld())
        {
            GameObject go = new GameObject("sorted");
            Renderer[] renderers = { NewRenderer(go), NewRenderer(go) };
            renderers[1].gameObject.SetActive(false);
            UISortBehavior sort = go.AddComponent<UISortBehavior>();
            sort.widget = new GameObject("widget").AddComponent<UIWidget>();
            EngineLoop.RunFrame(0.1f);
            Assert.Equal(2000, renderers[0].material.renderQueue);
            sort.widget.drawCall = sort.widget.gameObject.AddComponent<UIDrawCall>();
            sort.widget.drawCall.renderQueue = 3005;
            EngineLoop.RunFrame(0.1f);
            // Each renderer, including the inactive one, is set to one above the draw call's
            // queue: 3005 gives 3006.
            Assert.Equal(new[] { 3006, 3006 }, renderers.Select(r => r.material.renderQueue));
            sort.SetSortType(false);
            sort.UpdateUISort();
            // Calling UpdateUISort directly gives 2999 on the first renderer; the next frame then
            // sets both to 3004, one below the draw call's 3005.
            Assert.Equal(2999, renderers[0].material.renderQueue);
            EngineLoop.RunFrame(0.1f);
            Assert.Equal(new[] { 3004, 3004 }, renderers.Select(r => r.material.renderQueue));
        }
    }

    [Fact]
    public void SellMoveItemPagesOnDrag()
    {
        using (GameWorld world = new GameWorld())
        {
            List<string> faces = new List<string>();
            // These are statics shared by every SellMoveItem; they are cleared again at the end of
            // the test.
            SellMoveUtils.ListPanel = new GameObject("list");
            SellMoveUtils.face = (index, state) => faces.Add(index + ":" + state);
            SellMoveUtils.list_count = 3;
            SellMoveUtils.list_currentIndex = 0;
            // Three pages 600 apart, so page 1 lies at x -600.
            SellMoveUtils.list_offset = 600;
            SellMoveItem item = new GameObject("page").AddComponent<SellMoveItem>();
            item.Drag(new Vector2(-2f, 0f));
            item.Drag(new Vector2(5f, 0f));
            // The press after the drags commits a page change and reports the old page off
            // (0:False) and the new one on (1:True); after the 0.2 s frame the panel sits at -600.
            item.press();
            item.click();
            EngineLoop.RunFrame(0.2f);
            Assert.Equal(new Vector3(-600f, 0f, 0f), SellMoveUtils.ListPanel.transform.localPosition);
            item.Drag(new Vector2(0.3f, 0f));
            item.Drag(new Vector2(5f, 0f));
            item.press();
            item.Drag(new Vector2(5f, 0f));
            item.press();
            item.Drag(new Vector2(5f, 0f));
            item.press();
            // At page 1 a rightward swipe whose first drag is 0.3 reports 1:True and stays. The
            // next rightward swipe goes back to page 0 (1:False, 0:True), and one more at the
            // first page only reports 0:True.
            Assert.Equal(new[] { "0:False", "1:True", "1:True", "1:False", "0:True", "0:True" }, faces);
            EngineLoop.RunFrame(0.1f);
            // -300 is halfway between -600 and 0 after a single 0.1 s frame.
            Assert.Equal(-300f, SellMoveUtils.ListPanel.transform.localPosition.x, 3);
            faces.Clear();
            for (int i = 0; i < 3; i++)
            {
                item.Drag(new Vector2(-2f, 0f));
                item.press();
            }
            // Leftward swipes step 0 to 1 to 2; at the last page (list_count 3) a further swipe
            // only reports 2:True.
            Assert.Equal(new[] { "0:False", "1:True", "1:False", "2:True", "2:True" }, faces);
            SellMoveUtils.ListPanel = null;
            SellMoveUtils.face = null;
        }
    }

    static Material ParticleMaterial(GameObject parent, string name, string shader, bool particles)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        // Particle effects carry a ParticleSystem, and the other effects carry an
        // NcEffectAniBehaviour.
        if (particles) go.AddComponent<ParticleSystem>();
        else go.AddComponent<NcEffectAniBehaviour>();
        Material mat = new Material(Shader.Find(shader));
        mat.SetTexture("_MainTex", new Texture2D(2, 2));
        go.AddComponent<Renderer>().sharedMaterial = mat;
        return mat;
    }

    /// <summary>An effect with a particle system and an FXMaker animation under a clipping panel 500 in
    /// front of a 90° camera: the clip region spans x 0.4 to 0.8 and y 0.4 to 0.6 of the viewport.</summary>
    static UIEffectParticleClip NewClip(out Material[] shared)
    {
        Camera cam = new GameObject("ui camera", typeof(Camera)).GetComponent<Camera>();
        cam.fieldOfView = 90f;
        cam.aspect = 1f;
        UICamera.currentCamera = cam;
        UIPanel panel = new GameObject("panel").AddComponent<UIPanel>();
        panel.transform.position = new Vector3(0f, 0f, 500f);
        // Trace: at distance 500 a 90° camera with aspect 1 spans -500 to 500 on both axes. The
        // region centred at x 100 with width 400 covers -100 to 300, which is 0.4 to 0.8 of the
        // viewport; height 200 around y 0 covers 0.4 to 0.6.
        panel.baseClipRegion = new Vector4(100f, 0f, 400f, 200f);
        panel.clipSoftness = new Vector2(20f, 0f);
        GameObject go = new GameObject("fx");
        shared = new[] { ParticleMaterial(go, "ps", "Particles/AdditiveUI", true), ParticleMaterial(go, "ani", "Particles/Alpha BlendedUI", false), ParticleMaterial(go, "odd", "Mobile/Diffuse", false), ParticleMaterial(go, "clipped", "Particles/Alpha BlendedUI3", false) };
        // This NcEffectAniBehaviour has no renderer, and the first test still expects no logged
        // errors.
        new GameObject("no renderer").AddComponent<NcEffectAniBehaviour>().transform.parent = go.transform;
        UIEffectParticleClip clip = go.AddComponent<UIEffectParticleClip>();
        clip.panel = panel;
        return clip;
    }

    static Material[] Materials(UIEffectParticleClip clip) { return clip.GetComponentsInChildren<Renderer>().Select(r => r.material).ToArray(); }

    [Fact]
    public void ParticleClipSetsTheClipValuesOnItsMaterials()
    {
        using (GameWorld world = new GameWorld())
        {
            Material[] shared;
            UIEffectParticleClip clip = NewClip(out shared);
            EngineLoop.RunFrame(0.1f);
            Material[] mats = Materials(clip);
            // Only the instance materials are changed. AdditiveUI becomes its "(clip)" variant,
            // Alpha BlendedUI becomes Alpha BlendedUI3, the unrelated Mobile/Diffuse becomes the
            // AlphaClip shader, and a material already on Alpha BlendedUI3 keeps its shader.
            Assert.Equal(new[] { "Particles/AdditiveUI(clip)", "Particles/Alpha BlendedUI3", "Custom/ClipShader (AlphaClip)", "Particles/Alpha BlendedUI3" }, mats.Select(m => m.shader.name));
            Assert.Equal("Particles/AdditiveUI", shared[0].shader.name);
            Assert.All(mats, m =>
            {
                Assert.NotNull(m.GetTexture("_MainTex"));
                // The size is the region's viewport span: 0.8 - 0.4 = 0.4 across and 0.6 - 0.4 =
                // 0.2 up.
                Assert.Equal(0.4f, m.GetFloat("_SizeX"), 4);
                Assert.Equal(0.2f, m.GetFloat("_SizeY"), 4);
                Vector4 rect = m.GetVector("_Rect");
                // The rect holds the viewport centre (0.6, 0.5), the panel's x softness of 20, and
                // 1000.
                Assert.Equal(new[] { 0.6f, 0.5f, 20f, 1000f }, new[] { rect.x, rect.y, rect.z, rect.w }.Select(v => (float)System.Math.Round(v, 4)));
            });
            Object.DestroyImmediate(clip.gameObject);
            // Destroying the effect swaps the instance shaders back. Mobile/Diffuse comes back as
            // AdditiveUI, and the material that started on Alpha BlendedUI3 comes back as Alpha
            // BlendedUI.
            Assert.Equal(new[] { "Particles/AdditiveUI", "Particles/Alpha BlendedUI", "Particles/AdditiveUI", "Particles/Alpha BlendedUI" }, mats.Select(m => m.shader.name));
            UICamera.currentCamera = null;
            Assert.Empty(world.Errors);
        }
    }

    [Fact]
    public void ParticleClipRulesStaticPanelAndNoCamera()
    {
        using (GameWorld world = new GameWorld())
        {
            Material[] shared;
            UIEffectParticleClip clip = NewClip(out shared);
            clip.UIPanelStatic = true;
            EngineLoop.RunFrame(0.1f);
            // A static panel leaves the clip values unset at 0, and so does a frame with no
            // current UI camera.
            Assert.Equal(0f, Materials(clip)[0].GetFloat("_SizeX"));
            clip.UIPanelStatic = false;
            UICamera.currentCamera = null;
            EngineLoop.RunFrame(0.1f);
            Assert.Equal(0f, Materials(clip)[0].GetFloat("_SizeX"));
        }
    }

    [Fact]
    public void RoleModelShowsTheModelThroughItsCameraAndIsDestroyed()
    {
        using (GameWorld world = new GameWorld())
        {
            RoleModelNGUI role = RoleModelNGUI.CreateRoleModelGNUI("role");
            role.MainTexture = new GameObject("texture").AddComponent<UITexture>();
            GameObject model = new GameObject("hero");
            model.AddComponent<Rigidbody>();
            new GameObject("weapon").transform.parent = model.transform;
            // With these arguments the role makes a 256x128 render texture, shows it in the
            // UITexture and sizes the widget to match.
            Assert.True(role.ShowModel(model, 256, 128, 20, 2f, 1f));
            RenderTexture target = role.MainRenderTexture;
            Camera cam = role.MainCamera;
            Assert.Same(target, role.MainTexture.mainTexture);
            Assert.Equal(new[] { 256, 128, 256, 128 }, new[] { target.width, target.height, role.MainTexture.width, role.MainTexture.height });
            // The camera looks at layer 5 only (mask 1 << 5 = 32), clears to a transparent solid
            // colour and renders into the new texture.
            Assert.Equal(new object[] { 2f, 10f, 20f, 32, CameraClearFlags.SolidColor, 0f, target },
                new object[] { cam.aspect, cam.fieldOfView, cam.farClipPlane, cam.cullingMask, cam.clearFlags, cam.backgroundColor.a, cam.targetTexture });
            Assert.Same(role.transform, cam.transform.parent);
            Assert.True((cam.transform.localPosition - new Vector3(-1f, 2.42f, 7.2f)).magnitude < 1e-3f);
            Assert.Same(role.transform, model.transform.parent);
            // The model is renamed "model" and its whole hierarchy is moved to layer 5, so only
            // the role's camera sees it.
            Assert.Equal(new[] { "model", "5", "5" }, new[] { model.name, model.layer.ToString(), model.transform.GetChild(0).gameObject.layer.ToString() });
            EngineLoop.RunFrame(0.1f);
            // The Rigidbody is gone after the next frame.
            Assert.Null(model.GetComponent<Rigidbody>());

            role.DestoryThisModel();
            Assert.False(cam.enabled);
            EngineLoop.RunFrame(0.1f);
            // DestoryThisModel disables the camera at once; by the next frame the role, its render
            // texture, its camera and the model all compare equal to null as destroyed objects.
            Assert.True(role == null && target == null && cam == null && model == null);
            Assert.Empty(world.Errors);
        }
    }

    [Fact]
    public void RoleModelRulesPlacesNoModelAndFirstTargetSize()
    {
        using (GameWorld world = new GameWorld())
        {
            RoleModelNGUI first = RoleModelNGUI.CreateRoleModelGNUI("first");
            RoleModelNGUI second = RoleModelNGUI.CreateRoleModelGNUI("second");
            // Each new role is placed 10 units further along every axis than the previous one, on
            // layer 5.
            Assert.Equal(Vector3.one * 10f, second.transform.position - first.transform.position);
            Assert.Equal(5, first.gameObject.layer);
            UITexture texture = new GameObject("texture").AddComponent<UITexture>();
            first.MainTexture = texture;
            first.ShowModel(new GameObject("a"));
            first.ShowModel(new GameObject("b"), 64, 64);
            // A later ShowModel with 64x64 resizes the widget but keeps the first 256-wide render
            // texture.
            Assert.Equal(new[] { 256, 64 }, new[] { first.MainRenderTexture.width, texture.width });
            second.MainTexture = texture;
            // With no model ShowModel returns false and clears the texture, and that role is
            // destroyed by the next frame.
            Assert.False(second.ShowModel(null));
            Assert.Null(texture.mainTexture);
            EngineLoop.RunFrame(0.1f);
            Assert.True(second == null && first != null);
        }
    }
}
