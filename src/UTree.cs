using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A tree of rows, one under another: the top-level rows in the order of the data, each followed by
/// its children while it is expanded. Each row is a copy of itemPrefab (which holds the UTreeItem,
/// e.g. a BrowseTreeItem) under this object. A click on a parent row expands or collapses it; any
/// click selects the row. Subclasses fill the tree in InitTree (run at Start) and hear of height and
/// selection changes.
/// </summary>
public class UTree : MonoBehaviour
{
    public GameObject itemPrefab;

    private IList<UTreeData> dataList = new List<UTreeData>();

    private UTreeData selectData;

    private void Start()
    {
        this.InitTree();
    }

    protected virtual void InitTree()
    {
    }

    /// <summary>The rows' total height changed (rows built, expanded or collapsed).</summary>
    protected virtual void ChangeTreeHeight()
    {
    }

    /// <summary>A row was clicked; a parent row has already been expanded or collapsed.</summary>
    protected virtual void ChangeTreeSelect(UTreeData uTreeData)
    {
    }

    /// <summary>
    /// Replaces the rows by one row for each data, all collapsed and none selected.
    /// </summary>
    public void ChangeData(IList<UTreeData> list)
    {
        foreach (UTreeData data in this.dataList)
        {
            if (data.itemObj != null)
            {
                Object.Destroy(data.itemObj.gameObject);
                data.itemObj = null;
            }
        }
        this.dataList = list;
        this.selectData = null;
        foreach (UTreeData data in list)
        {
            data.isParent = false;
            foreach (UTreeData child in list)
            {
                data.isParent |= child.parentID == data.id;
            }
        }
        foreach (UTreeData data in list)
        {
            GameObject go = (GameObject)Object.Instantiate(this.itemPrefab);
            go.name = "item" + data.id;
            go.transform.parent = base.transform;
            go.transform.localScale = Vector3.one;
            go.SetActive(true);
            UTreeItem item = go.GetComponent<UTreeItem>();
            item.ChangeData(data, this.OnItemClick);
            item.SetSelect(false);
        }
        this.Layout();
    }

    private void OnItemClick(UTreeData data)
    {
        if (data.isParent)
        {
            data.expand = !data.expand;
            data.itemObj.ChangeData(data, this.OnItemClick);
            this.Layout();
        }
        if (this.selectData != null && this.selectData.itemObj != null)
        {
            this.selectData.itemObj.SetSelect(false);
        }
        this.selectData = data;
        data.itemObj.SetSelect(true);
        this.ChangeTreeSelect(data);
    }

    /// <summary>
    /// Puts the shown rows one under another and hides the children of collapsed rows.
    /// </summary>
    private void Layout()
    {
        float y = 0f;
        foreach (UTreeData data in this.dataList)
        {
            if (this.FindData(data.parentID) == null)
            {
                y = this.LayoutRow(data, y, true);
            }
        }
        this.ChangeTreeHeight();
    }

    private float LayoutRow(UTreeData data, float y, bool shown)
    {
        data.itemObj.gameObject.SetActive(shown);
        if (shown)
        {
            data.y = y;
            data.itemObj.transform.localPosition = new Vector3(0f, -y, 0f);
            y += data.itemObj.GetComponent<UISprite>().height;
        }
        foreach (UTreeData child in this.dataList)
        {
            if (child.parentID == data.id)
            {
                y = this.LayoutRow(child, y, shown && data.expand);
            }
        }
        return y;
    }

    private UTreeData FindData(string id)
    {
        foreach (UTreeData data in this.dataList)
        {
            if (data.id == id)
            {
                return data;
            }
        }
        return null;
    }
}
