/*
 * Holds a browse tree built on UTree, plus a parsed list of integer goods ids for each node.
 * addItem appends nodes to a static list shared by every BrowseTree instance, and InitTree hands
 * that list to the base tree. Each selection then reports a (parent id, id, page) triple through
 * clickCall, and requestAll sends (0, 0, page). scrollPage goes back to zero on every new
 * selection, so requestSelectList can be called again to ask for a further page of the same node.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BrowseData
{
    /// <summary>
    /// Stays empty when the constructor gets a null or empty string, so Contain then returns false
    /// for every type.
    /// </summary>
    private List<int> list = new List<int>();

    public BrowseData(string goodsIds)
    {
        if (string.IsNullOrEmpty(goodsIds))
        {
            return;
        }
        // Every ".0" is removed, not only a trailing one. For example, "3.0，5" becomes "3，5" here
        // and "3,5" after the next step, which parses to 3 and 5.
        goodsIds = goodsIds.Replace(".0", string.Empty);
        goodsIds = goodsIds.Replace("，", ",");
        string[] ids = goodsIds.Split(new char[]
		{
			','
		});
        // int.Parse throws FormatException on any piece that is not a plain integer, including the
        // empty piece that a doubled or trailing comma produces.
        for (int i = 0; i < ids.Length; i++)
        {
            string id = ids[i];
            this.list.Add(int.Parse(id));
        }
    }

    public bool Contain(int type)
    {
        return this.list != null && this.list.Contains(type);
    }
}

public class BrowseTree : UTree
{
    public delegate void CallBackDelegate(int parentId, int id, int page);

    /// <summary>
    /// Static and only ever added to, so nodes from repeated addItem calls build up and every
    /// instance sees them.
    /// </summary>
    private static IList<UTreeData> itemList;

    private UIScrollView treeView;

    private UTreeData lastSelectTreeData;

    /// <summary>
    /// Cast to byte when it is sent, so only values 0 to 255 arrive unchanged.
    /// </summary>
    public int scrollPage;

    /// <summary>
    /// Invoked without a null check, so it must be set before InitTree runs with data or before any
    /// selection.
    /// </summary>
    public BrowseTree.CallBackDelegate clickCall;

    public void init(UIScrollView parent)
    {
        this.treeView = parent;
    }

    protected override void InitTree()
    {
        // When no item has been added, the base tree gets no data and no request is sent.
        if (BrowseTree.itemList != null)
        {
            base.ChangeData(BrowseTree.itemList);
            this.requestAll();
        }
    }

    public void addItem(int id, int parent_id, string name, string goods_id)
    {
        if (BrowseTree.itemList == null)
        {
            BrowseTree.itemList = new List<UTreeData>();
        }
        // Ids are stored as strings, so requestSelectList and SelectItem have to parse and compare
        // them as text.
        BrowseTree.itemList.Add(new UTreeData(0f, id.ToString(), parent_id.ToString(), name, new BrowseData(goods_id), false));
    }

    protected override void ChangeTreeHeight()
    {
        // Unity's bool conversion is false for a null or destroyed view.
        if (this.treeView)
        {
            this.treeView.UpdatePosition();
        }
    }

    protected override void ChangeTreeSelect(UTreeData uTreeData)
    {
        this.lastSelectTreeData = uTreeData;
        this.scrollPage = 0;
        this.requestSelectList();
    }

    public void requestSelectList()
    {
        if (this.lastSelectTreeData != null)
        {
            // A leaf sends its own parent id and id. A parent that is collapsed after the click
            // asks for everything, and an expanded parent sends nothing.
            if (!this.lastSelectTreeData.isParent)
            {
                // Both ids are narrowed to short before they are passed on, so large values wrap:
                // an id of "70000" arrives as 4464.
                this.clickCall((short)int.Parse(this.lastSelectTreeData.parentID), (short)int.Parse(this.lastSelectTreeData.id), (byte)this.scrollPage);
            }
            else if (!this.lastSelectTreeData.expand)
            {
                this.requestAll();
            }
        }
        else
        {
            this.requestAll();
        }
    }

    public void requestAll()
    {
        this.clickCall(0, 0, (byte)this.scrollPage);
    }

    /// <summary>
    /// The last matching parent in the list wins. Selection simulates a click on its item, then on
    /// the item of its child childIndex; a parent already expanded is not clicked again when that
    /// child is asked for. itemList must already exist.
    /// </summary>
    public void SelectItem(string parentIndex, string childIndex)
    {
        UTreeData parent = null;
        UTreeData child = null;
        foreach (UTreeData current in BrowseTree.itemList)
        {
            if (current.data != null && current.id == parentIndex && current.isParent)
            {
                parent = current;
            }
            else if (current.id == childIndex && current.parentID == parentIndex)
            {
                child = current;
            }
        }
        if (parent != null && parent.itemObj != null && !(parent.expand && child != null))
        {
            parent.itemObj.OnClickHandler(null);
        }
        if (parent != null && child != null && child.itemObj != null)
        {
            child.itemObj.OnClickHandler(null);
        }
    }
}
