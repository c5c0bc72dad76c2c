/// <summary>
/// One row of a UTree: its id, the id of its parent row (a row whose parent is no row of the tree is
/// a top-level row), the name shown and the caller's data. isParent is set by the tree when another
/// row names this one as its parent; expand tells whether its children are shown.
/// </summary>
public class UTreeData
{
    /// <summary>How far down the tree the row sits, set each time the tree lays its rows out.</summary>
    public float y;

    public string id;

    public string parentID;

    public string name;

    public object data;

    public bool expand;

    public bool isParent;

    /// <summary>The row showing this data, while the tree shows it.</summary>
    public UTreeItem itemObj;

    public UTreeData(float y, string id, string parentID, string name, object data, bool expand)
    {
        this.y = y;
        this.id = id;
        this.parentID = parentID;
        this.name = name;
        this.data = data;
        this.expand = expand;
    }
}
