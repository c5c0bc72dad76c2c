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
            EngineLoop.RunFrame(0f);
            effect.StartMove(1, 1);
            List<float> ys = new List<float>();
            for (int i = 0; i < 5; i++)
            {
                EngineLoop.RunFrame(0.5f);
                ys.Add(go.transform.localPosition.y);
            }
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
            effect.StartMove(4, -1);
            EngineLoop.RunFrame(0.25f);
            Assert.Equal(new Vector3(0.25f, 0f, 0f), go.transform.localPosition);
            go.SetActive(false);
            EngineLoop.RunFrame(0.25f);
            go.SetActive(true);
            EngineLoop.RunFrame(0.25f);
            Assert.Equal(new Vector3(0.25f, 0f, 0f), go.transform.localPosition);
        }
    }

    static Renderer NewRenderer(GameObject parent)
    {
        GameObject go = new GameObject("fx");
        go.transform.parent = parent.transform;
        Renderer r = go.AddComponent<Renderer>();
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
            Assert.Equal(new[] { 3006, 3006 }, renderers.Select(r => r.material.renderQueue));
            sort.SetSortType(false);
            sort.UpdateUISort();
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
            SellMoveUtils.ListPanel = new GameObject("list");
            SellMoveUtils.face = (index, state) => faces.Add(index + ":" + state);
            SellMoveUtils.list_count = 3;
            SellMoveUtils.list_currentIndex = 0;
            SellMoveUtils.list_offset = 600;
            SellMoveItem item = new GameObject("page").AddComponent<SellMoveItem>();
            item.Drag(new Vector2(-2f, 0f));
            item.Drag(new Vector2(5f, 0f));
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
            Assert.Equal(new[] { "0:False", "1:True", "1:True", "1:False", "0:True", "0:True" }, faces);
            EngineLoop.RunFrame(0.1f);
            Assert.Equal(-300f, SellMoveUtils.ListPanel.transform.localPosition.x, 3);
            SellMoveUtils.ListPanel = null;
            SellMoveUtils.face = null;
        }
    }
}
