using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The two trees of the interface: BrowseTree (on UTree) and UITreeView built from XML.</summary>
public class TreeTests
{
    /// <summary>
    /// Creates a named child carrying T; the trees find their parts by these names, such as "icon",
    /// "Icon0" or "Text/LabelForeground".
    /// </summary>
    static T Child<T>(GameObject parent, string name) where T : Component
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go.AddComponent<T>();
    }

    /// <summary>A BrowseTree whose rows are copies of an inactive BrowseTreeItem template; clicks are recorded.</summary>
    static BrowseTree NewBrowseTree(List<string> calls)
    {
        // itemList is static and so shared by every BrowseTree; it is nulled by reflection so each
        // test starts without items, and the second test relies on this sharing when a tree with
        // no addItem calls still gets item1.
        typeof(BrowseTree).GetField("itemList", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        GameObject row = new GameObject("row");
        // The template stays inactive and never acts as a row itself; the tree makes one copy per
        // item and names it "item" plus the id.
        row.SetActive(false);
        row.AddComponent<UISprite>();
        BrowseTreeItem item = row.AddComponent<BrowseTreeItem>();
        item.icon = Child<UISprite>(row, "icon");
        item.selectBorder = Child<UISprite>(row, "border");
        item.text = Child<UILabel>(row, "text");
        BrowseTree tree = new GameObject("tree").AddComponent<BrowseTree>();
        tree.itemPrefab = row;
        // Each call is recorded as "parent,id,page"; after the first frame with nothing selected
        // it reads "0,0,0".
        tree.clickCall = (p, id, page) => calls.Add(p + "," + id + "," + page);
        return tree;
    }

    /// <summary>
    /// Rows live directly under the tree's transform as "item" + id.
    /// </summary>
    static GameObject Row(BrowseTree tree, string id) { return tree.transform.Find("item" + id).gameObject; }

    [Fact]
    public void BrowseTreeBuildsExpandsAndAsksForTheSelectedList()
    {
        using (GameWorld world = new GameWorld())
        {
            List<string> calls = new List<string>();
            BrowseTree tree = NewBrowseTree(calls);
            tree.init(tree.gameObject.AddComponent<UIScrollView>());
            tree.addItem(1, 0, "Weapons", "");
            tree.addItem(2, 0, "Armour", "");
            // The id list uses the same form that the second test parses into 3 and 5.
            tree.addItem(11, 1, "Swords", "3.0，5");
            tree.addItem(12, 1, "Bows", "7");
            // The first frame lays out the rows and reports 0,0,0 once; child rows stay hidden and
            // the top rows sit 80 apart, so Armour is at -80.
            EngineLoop.RunFrame(0.1f);
            Assert.Equal(new[] { "0,0,0" }, calls);
            Assert.Equal(new[] { true, true, false, false }, new[] { "1", "2", "11", "12" }.Select(id => Row(tree, id).activeSelf));
            Assert.Equal(-80f, Row(tree, "2").transform.localPosition.y);
            BrowseTreeItem weapons = Row(tree, "1").GetComponent<BrowseTreeItem>();
            Assert.Equal("tabdown3", weapons.icon.spriteName);
            Assert.Equal("Weapons", weapons.text.text);

            // Expanding Weapons slots its children between the top rows: Swords at -80, Bows at
            // -130 (children are 50 apart) and Armour pushed to -180. The icon changes from
            // tabdown3 to tab3 with width 232, and expanding makes no clickCall.
            Row(tree, "1").SendMessage("OnClick");
            Assert.Equal(new[] { 0f, -80f, -130f, -180f }, new[] { "1", "11", "12", "2" }.Select(id => Row(tree, id).transform.localPosition.y));
            Assert.Equal("tab3", weapons.icon.spriteName);
            Assert.Equal(232, weapons.icon.width);
            Assert.Single(calls);

            BrowseTreeItem swords = Row(tree, "11").GetComponent<BrowseTreeItem>();
            // Clicking a child reports its parent and id with page 0; requestSelectList then
            // repeats the request with the current scrollPage of 3. The selected child gets sprite
            // panel5, width 225, heights of 50 and its text at (112, -27), and only its border is
            // shown.
            Row(tree, "11").SendMessage("OnClick");
            tree.scrollPage = 3;
            tree.requestSelectList();
            Assert.Equal(new[] { "0,0,0", "1,11,0", "1,11,3" }, calls);
            Assert.Equal(new object[] { "panel5", 225, 50, 50, new Vector3(112f, -27f, 0f) },
                new object[] { swords.icon.spriteName, swords.icon.width, swords.selectBorder.height, swords.GetComponent<UISprite>().height, swords.text.transform.localPosition });
            Assert.True(swords.selectBorder.gameObject.activeSelf);
            Assert.False(weapons.selectBorder.gameObject.activeSelf);

            // SelectItem by string ids reports page 0 again even though scrollPage is still 3, and
            // leaves the expanded layout as it was.
            tree.SelectItem("1", "11");
            Assert.Equal("1,11,0", calls.Last());
            Assert.True(Row(tree, "11").activeSelf && swords.selectBorder.gameObject.activeSelf);
            Assert.Equal(-180f, Row(tree, "2").transform.localPosition.y);
            Assert.Empty(world.Errors);
        }
    }

    [Fact]
    public void BrowseRulesIdListsSharedItemsAndUnknownParents()
    {
        using (GameWorld world = new GameWorld())
        {
            // The id string yields 3 and 5 but not 0; a null string contains nothing, and a
            // trailing empty entry such as "3," throws FormatException instead of being skipped.
            BrowseData data = new BrowseData("3.0，5");
            Assert.True(data.Contain(3) && data.Contain(5) && !data.Contain(0));
            Assert.False(new BrowseData(null).Contain(0));
            Assert.Throws<FormatException>(() => new BrowseData("3,"));

            List<string> calls = new List<string>();
            BrowseTree first = NewBrowseTree(calls);
            first.addItem(1, 0, "Weapons", "");
            // The second tree gets only the shared template and the static item list, yet still
            // builds item1 and reports once at its first frame.
            BrowseTree second = new GameObject("second").AddComponent<BrowseTree>();
            second.itemPrefab = first.itemPrefab;
            second.clickCall = (p, id, page) => calls.Add("second " + page);
            EngineLoop.RunFrame(0.1f);
            // Sorted, so the check does not depend on which tree runs first.
            Assert.Equal(new[] { "0,0,0", "second 0" }, calls.OrderBy(c => c));
            Assert.NotNull(second.transform.Find("item1"));
            // An unknown parent id with an empty child id makes no clickCall.
            second.SelectItem("9", "");
            Assert.Equal(2, calls.Count);
        }
    }

    /// <summary>
    /// Root holds A (with A1, A2 and a comment) and B (with text), giving five rows; the comment
    /// and the text node produce none.
    /// </summary>
    const string TreeXml = "<Root Name=\"Root\">\n  <Node Name=\"A\">\n    <Node Name=\"A1\" />\n    <Node Name=\"A2\" />\n    <!-- leaves -->\n  </Node>\n  <Node Name=\"B\">last</Node>\n</Root>\n";

    /// <summary>A UITreeView over an XML under Resources, its item template holding Icon, Checkbox and
    /// Text (a label LabelForeground and the highlight texture); two frames build it and start its rows.</summary>
    static UITreeView NewTreeView(GameWorld world, bool hideRoot)
    {
        world.Write("Resources/UI/TreeData.xml", TreeXml);
        GameObject template = new GameObject("template");
        template.SetActive(false);
        // Icon and label heights of 20 make each row sit 20 below the previous one.
        Child<UISprite>(template, "Icon").height = 20;
        new GameObject("Checkbox").transform.parent = template.transform;
        UISprite text = Child<UISprite>(template, "Text");
        Child<UILabel>(text.gameObject, "LabelForeground").height = 20;
        // Highlight alpha 0 marks an unselected row; selection raises it to 1.
        Child<UITexture>(text.gameObject, "Highlight").color = new Color(1f, 1f, 1f, 0f);
        GameObject go = new GameObject("tree");
        go.AddComponent<UITable>();
        UITreeView view = go.AddComponent<UITreeView>();
        view.m_useTextData = true;
        view.m_textDataPath = "UI/TreeData";
        view.m_treeitemTemplate = template;
        view.m_hideRoot = hideRoot;
        EngineLoop.RunFrame(0.1f);
        EngineLoop.RunFrame(0.1f);
        return view;
    }

    /// <summary>
    /// Includes inactive rows, so collapsed rows keep their indexes in the array.
    /// </summary>
    static UITreeViewItem[] Rows(UITreeView view) { return view.GetComponentsInChildren<UITreeViewItem>(true); }

    /// <summary>
    /// "IconN" is the icon at layer N, which toggles expansion; "Text/LabelForeground" selects the
    /// row.
    /// </summary>
    static void Click(UITreeViewItem row, string path) { row.transform.Find(path).gameObject.SendMessage("OnClick"); }

    static float Alpha(UITreeViewItem row) { return row.GetComponentInChildren<UITexture>().color.a; }

    [Fact]
    public void TreeViewFromXmlExpandsCollapsesAndSelects()
    {
        using (GameWorld world = new GameWorld())
        {
            UITreeView view = NewTreeView(world, false);
            UITreeViewItem[] rows = Rows(view);
            UITreeViewItem root = rows[0], a = rows[1], a1 = rows[2], b = rows[4];
            Assert.Equal(new[] { 0, 1, 2, 2, 1 }, rows.Select(r => r.CurrentLayer));
            Assert.Equal(new[] { 0f, -20f, -40f, -60f, -80f }, rows.Select(r => r.transform.localPosition.y));
            // A row has one icon per layer up to its own: "guid" for each ancestor layer, then its
            // own branch sprite; a leaf such as A1 ends in middle_nochild.
            Assert.Equal(new[] { "guid", "middle_collapsed" }, a.IconsList.Select(i => i.GetComponent<UISprite>().spriteName));
            Assert.Equal(new[] { "guid", "guid", "middle_nochild" }, a1.IconsList.Select(i => i.GetComponent<UISprite>().spriteName));
            Assert.Equal(new[] { a1.gameObject, rows[3].gameObject }, a.ChildrenObjs);
            Assert.Equal(new[] { "Root", "A", "A1", "A2", "B" }, rows.Select(r => r.name));
            Assert.Equal(new[] { "Root", "A", "A1", "A2", "B" }, rows.Select(r => r.transform.Find("Text/LabelForeground").GetComponent<UILabel>().text));

            // Clicking A's own icon (Icon1, at its layer) collapses it, hides A1 and A2 and moves
            // B up from -80 to -40.
            Click(a, "Icon1");
            Assert.False(a.IsExpanded);
            Assert.False(a1.gameObject.activeSelf || rows[3].gameObject.activeSelf);
            Assert.Equal(-40f, b.transform.localPosition.y);
            // Collapsing the root hides every row below it. Expanding it again shows A1 and A2
            // even though A was collapsed before, and B returns to -80.
            Click(root, "Icon0");
            Assert.False(a.gameObject.activeSelf || b.gameObject.activeSelf);
            Click(root, "Icon0");
            Assert.True(a1.gameObject.activeSelf && rows[3].gameObject.activeSelf);
            Assert.Equal(-80f, b.transform.localPosition.y);

            // With single select, selecting B drops A's highlight to 0, and clicking A again moves
            // the selection back.
            Click(a, "Text/LabelForeground");
            Assert.Same(a, view.CurrentSelected);
            Assert.Equal(1f, Alpha(a));
            Click(b, "Text/LabelForeground");
            Assert.Same(b, view.CurrentSelected);
            Assert.Equal(new[] { 0f, 1f }, new[] { Alpha(a), Alpha(b) });
            Click(a, "Text/LabelForeground");
            Assert.Same(a, view.CurrentSelected);
            Assert.Equal(new[] { true, false }, new[] { a.IsSelected, b.IsSelected });
            Assert.Equal(new[] { 1f, 0f }, new[] { Alpha(a), Alpha(b) });
            Click(b, "Text/LabelForeground");

            // With multi-select on, label clicks toggle rows in CurrentMultiSelected in click
            // order, so a second click on A1 removes it. B, chosen before the switch, keeps alpha
            // 1 and stays CurrentSelected.
            view.m_useMultiSelect = true;
            Click(a1, "Text/LabelForeground");
            Click(rows[3], "Text/LabelForeground");
            Assert.Equal(new[] { a1, rows[3] }, view.CurrentMultiSelected);
            Click(a1, "Text/LabelForeground");
            Assert.Equal(new[] { rows[3] }, view.CurrentMultiSelected);
            Assert.Equal(new[] { 0f, 1f, 1f }, new[] { Alpha(a1), Alpha(rows[3]), Alpha(b) });
            Assert.Same(b, view.CurrentSelected);
            Assert.Empty(world.Errors);
        }
    }

    [Fact]
    public void TreeViewRulesHiddenRootLeafIconsAndMissingRoot()
    {
        using (GameWorld world = new GameWorld())
        {
            // With hideRoot the root row is inactive, every other row's Icon0 is hidden and A
            // moves up to y 0.
            UITreeView view = NewTreeView(world, true);
            UITreeViewItem[] rows = Rows(view);
            Assert.False(rows[0].gameObject.activeSelf);
            Assert.All(rows.Skip(1), r => Assert.False(r.transform.Find("Icon0").gameObject.activeSelf));
            Assert.Equal(0f, rows[1].transform.localPosition.y);
            // A leaf's own icon (index 2 for A1) has no click listener, and calling OnIconClick
            // directly still leaves it unexpanded.
            Assert.Null(rows[2].IconsList[2].GetComponent<UIEventListener>());
            rows[2].OnIconClick(null);
            Assert.False(rows[2].IsExpanded);

            // A document whose top element is Tree instead of Root shows up as a NullReference
            // entry in the error log during the frame.
            world.Write("Resources/UI/Other.xml", "<Tree Name=\"T\" />");
            UITreeView other = new GameObject("other").AddComponent<UITreeView>();
            other.m_useTextData = true;
            other.m_textDataPath = "UI/Other";
            other.m_treeitemTemplate = view.m_treeitemTemplate;
            EngineLoop.RunFrame(0.1f);
            Assert.Contains(world.Errors, e => e.Contains("NullReference"));
        }
    }
}
