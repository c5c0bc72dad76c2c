using UnityEngine;

/// <summary>
/// A row of a UTree: a background sprite on its own object (its height is the row's height), an
/// icon, a border shown while the row is selected and the label with the row's name. A click on the
/// row (NGUI's OnClick message) is handed to the tree.
/// </summary>
public class UTreeItem : MonoBehaviour
{
    public delegate void ItemClick(UTreeData treeData);

    public UISprite icon;

    public UISprite selectBorder;

    public UILabel text;

    protected UTreeData treeData;

    private UTreeItem.ItemClick itemClick;

    /// <summary>
    /// Shows the data on the row; subclasses size and dress the row after calling this.
    /// </summary>
    public virtual void ChangeData(UTreeData treeData, UTreeItem.ItemClick itemClick)
    {
        this.treeData = treeData;
        this.itemClick = itemClick;
        treeData.itemObj = this;
        this.text.text = treeData.name;
    }

    public void SetSelect(bool select)
    {
        this.selectBorder.gameObject.SetActive(select);
    }

    private void OnClick()
    {
        this.OnClickHandler(base.gameObject);
    }

    public void OnClickHandler(GameObject go)
    {
        if (this.itemClick != null)
        {
            this.itemClick(this.treeData);
        }
    }
}
