/*
 * Builds a tree control at Start. With m_useTextData set, it first reads a nested XML text
 * resource into TreeViewItemData nodes. It then creates one row object per node, each with a
 * UITreeViewItem, cloned indentation icons, an optional checkbox and a label. All rows are direct
 * children of this object, so the hierarchy is kept twice: in TreeViewItemData.Chidren for data
 * and in UITreeViewItem.ChildrenObjs for rows, which the items use to expand and collapse.
 * Templates are looked up before any row is built, and when text data is off, TreeData has to be
 * set before Initialize runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml;
/// <summary>
/// 树控件
/// </summary>
public class UITreeView : MonoBehaviour
{
    /// <summary>
    /// Root of the data tree, filled by SerializeFromXML or assigned through TreeData;
    /// GenerateTreeView builds from it.
    /// </summary>
    private TreeViewItemData m_rootData;
    public bool m_useTextData = false;
    public string m_textDataPath = string.Empty;
    private TextAsset m_textData;
    private XmlDocument m_xmlDoc;
    private bool m_useCheckbox = false;
    private UITable m_treeviewTable;
    public GameObject m_treeitemTemplate;
    /// <summary>
    /// Rows currently selected in multi-select mode; UITreeViewItem.OnTextClick adds and removes
    /// them.
    /// </summary>
    private List<UITreeViewItem> m_currentMultiSelected = new List<UITreeViewItem>();

    /// <summary>
    /// 是否使用多选
    /// </summary>
    public bool m_useMultiSelect = false;

    public TreeViewItemData TreeData
    {
        get { return m_rootData; }
        set { this.m_rootData = value; }
    }

    public List<UITreeViewItem> CurrentMultiSelected
    {
        get { return m_currentMultiSelected; }
        set { this.m_currentMultiSelected = value; }
    }

    /// <summary>
    /// Row selected in single-select mode, swapped by UITreeViewItem.OnTextClick.
    /// </summary>
    private UITreeViewItem m_currentSelected;

    public UITreeViewItem CurrentSelected
    {
        get { return m_currentSelected; }
        set { this.m_currentSelected = value; }
    }

	/// <summary>
	/// 是否隐藏根节点
	/// </summary>
	public bool m_hideRoot = false;
	
    void Start()
    {
        Initialize();
    }

    void Update()
    {

    }
	//序列化XML
    private void SerializeFromXML()
    {
        TextAsset tTempText = (TextAsset)Resources.Load(m_textDataPath);
        m_xmlDoc = new XmlDocument();
        m_xmlDoc.LoadXml(tTempText.ToString().Trim());
        XmlElement RootEle = m_xmlDoc.DocumentElement;
        // The absolute XPath "/Root" matches only when the document element is named Root;
        // otherwise xnode is null and the read that follows fails on its attributes.
        XmlNode xnode = RootEle.SelectSingleNode("/Root");
        // Passing null as parent makes ReadXML2Data store the Root element's node in m_rootData.
        m_rootData = null;
        ReadXML2Data(xnode, m_rootData);
    }

    private void ReadXML2Data(XmlNode node, TreeViewItemData parentData)
    {
        // Every node reached here must be an element with a Name attribute; child nodes that are
        // not elements (comments, text) are skipped below.
        string name = node.Attributes["Name"].Value;
        TreeViewItemData data = new TreeViewItemData();
        // The node is linked to its parent before its own children are read, so the tree is built
        // top-down in document order.
        if (parentData == null)
        {
            m_rootData = data;
        }
        else
        {
            parentData.Chidren.Add(data);
        }

        int layer = 0;
        // Example: Root gets layer 0 because its parent is the XmlDocument, which has no parent;
        // an element inside Root gets 1, and one nested deeper gets 2.
        layer = GetXmlNodeLayer(node.ParentNode, layer);
        data.Name = name;
        data.CurrentLayer = layer;
        data.Parent = parentData;
        for (int i = 0; i < node.ChildNodes.Count; i++)
        {
            XmlNode childNode = node.ChildNodes[i];
            if (childNode.NodeType == XmlNodeType.Element)
            {
                ReadXML2Data(childNode, data);
            }
        }
    }
    /// <summary>
    /// 获取XmlNode的层级
    /// </summary>
    /// <param name="xnode"></param>
    /// <param name="layer"></param>
    /// <returns></returns>
    private int GetXmlNodeLayer(XmlNode node,int layer)
    {
        // Adds one for each step up until a node without a parent, so the XmlDocument counts 0 and
        // the Root element counts 1.
        if (node.ParentNode != null)
        {
            layer++;
            layer = GetXmlNodeLayer(node.ParentNode,layer);
        }
        return layer;
    }
    private void UnserializeToXML()
    {

    }

    public void Initialize()
    {
        // This object's own UITable lays out the rows, which are its direct children.
        m_treeviewTable = GetComponent<UITable>();
        if (m_useTextData)
        {
            Serialize();
        }
        GenerateTreeView();
    }

    public void Serialize()
    {
        if (m_useTextData)
        {
            SerializeFromXML();
        }
    }

    public void UnSerialize()
    {
        if (m_useTextData)
        {
            UnserializeToXML();
        }
    }
	//创建模板View
    public GameObject CreateItemContentFromTemplate(bool useCheckBox, TreeViewItemData item)
    {
        GameObject itemObj = CreateItem(item);
        // Parts are added in a fixed order: icons, then the optional checkbox, then the label.
        CreateIcons(itemObj, item);
        if(useCheckBox)
        {
            CreateCheckBox(itemObj, item);
        }
        CreateText(itemObj, item);
        return itemObj;
    }
    
    public GameObject CreateItem(TreeViewItemData itemData)
    {
        GameObject newItem = new GameObject(itemData.Name);
        // The row becomes a direct child of the tree, not of its parent row; UITreeViewItem finds
        // the tree through this parent.
        newItem.transform.parent = transform;
        UITreeViewItem node = newItem.AddComponent<UITreeViewItem>();
        node.CurrentLayer = itemData.CurrentLayer;
        node.HasChildren = itemData.Chidren.Count > 0;
        // A node's children are built shown, so it starts expanded.
        node.IsExpanded = node.HasChildren;
        return newItem;
    }

    public void CreateIcons(GameObject itemObj, TreeViewItemData itemData)
    {
        // Creates CurrentLayer + 1 icons: for a layer-2 node, Icon0 and Icon1 get the "guid"
        // sprite and Icon2 is the node's own expander icon.
        for (int i = 0,layer = itemData.CurrentLayer; i <= layer; i++)
        {
            // The templates come from InitializeTemplate, so it has to run before any Create
            // method.
            GameObject newIcon = (GameObject)GameObject.Instantiate(m_iconTemplate.gameObject);

            newIcon.transform.parent = itemObj.transform;
            newIcon.transform.position = Vector3.zero;
            newIcon.transform.localScale = Vector3.one;
            newIcon.transform.rotation = Quaternion.identity;
            newIcon.layer = base.gameObject.layer;
            newIcon.name = "Icon" + i;
            UISprite icon = newIcon.GetComponent<UISprite>();
            UITreeViewItem currentNode = itemObj.GetComponent<UITreeViewItem>();
            currentNode.IconsList.Add(newIcon);
            if (i==itemData.CurrentLayer)
            {
                if (itemData.Chidren.Count>0)
                {
                    // Only a node with children gets a listener, wired to its own row's
                    // OnIconClick.
                    UIEventListener tListener = newIcon.AddComponent<UIEventListener>();
                    tListener.onClick = currentNode.OnIconClick;
                    icon.spriteName = "middle_collapsed";
                }
                else
                {
                    icon.spriteName = "middle_nochild";
                } 
            }
            else
            {
                icon.spriteName = "guid";
            }
        }
    }

    private void CreateCheckBox(GameObject itemObj, TreeViewItemData itemData)
    {
        GameObject newCheckBox = (GameObject)GameObject.Instantiate(m_checkboxTemplate.gameObject);
        
        newCheckBox.transform.parent = itemObj.transform;
        newCheckBox.transform.position = Vector3.zero;
        newCheckBox.transform.localScale = Vector3.one;
        newCheckBox.transform.rotation = Quaternion.identity;
        newCheckBox.layer = base.gameObject.layer;
        newCheckBox.name = "Checkbox";

    }

    private void CreateText(GameObject itemObj, TreeViewItemData itemData)
    {
        GameObject newText = (GameObject)GameObject.Instantiate(m_textTemplate.gameObject);

        newText.transform.parent = itemObj.transform;
        newText.transform.position = Vector3.zero;
        newText.transform.localScale = Vector3.one;
        newText.transform.rotation = Quaternion.identity;
        newText.layer = base.gameObject.layer;
        newText.name = "Text";
        UITreeViewItem currentNode = itemObj.GetComponent<UITreeViewItem>();
        // FindChild searches only direct children, so the text template needs a child named
        // LabelForeground holding a UILabel; clicks select only through that child.
        Transform tTransform = newText.transform.FindChild("LabelForeground");
        tTransform.GetComponent<UILabel>().text = itemData.Name;
        UIEventListener tListener = tTransform.gameObject.AddComponent<UIEventListener>();
        tListener.onClick = currentNode.OnTextClick;
    }

    private void InitializeTemplate()
    {
        // Each part must be a direct child of m_treeitemTemplate with exactly these names.
        m_iconTemplate = m_treeitemTemplate.transform.FindChild("Icon");
        m_checkboxTemplate = m_treeitemTemplate.transform.FindChild("Checkbox");
        m_textTemplate = m_treeitemTemplate.transform.FindChild("Text");
    }

	/// <summary>
	/// 生成TreeView
	/// </summary>
    private void GenerateTreeView()
    {
		InitializeTemplate();			
		// A null parent marks the call for the root, which GenerateTreeNode stores in m_itemRoot.
		GenerateTreeNode(m_rootData, null);		
		if( m_hideRoot )
		{
	        UITreeViewItem item = m_itemRoot.GetComponent<UITreeViewItem>();
	        HideRootLayer(item);
		}	
		m_treeviewTable.Reposition();	
		// GetComponentsInChildren also returns this object's own UITable and, by default, skips
		// inactive objects such as a hidden root.
		UITable[] tempTables = this.GetComponentsInChildren<UITable>();
		for (int i = 0; i < tempTables.Length; i++ )
		{
			tempTables[i].Reposition();			
		}
    }

	/// <summary>
	/// 隐藏根节点
	/// </summary>
	/// <param name="node"></param>
	private void HideRootLayer( UITreeViewItem node )
	{
		// The layer-0 row is deactivated and every deeper row loses Icon0, so each shows one
		// indentation icon fewer; a layer-2 row keeps Icon1 and Icon2.
		if( node.CurrentLayer == 0 )
		{
			node.gameObject.SetActive(false);
		}
		else
		{
			Transform tTransform = node.gameObject.transform.FindChild("Icon0");
			tTransform.gameObject.SetActive(false);                           
		}
		for (int i = 0; i < node.ChildrenObjs.Count; i++ )
		{	
			GameObject itemObj = node.ChildrenObjs[ i ];
			UITreeViewItem treeNodeItem = itemObj.GetComponent<UITreeViewItem>();
			HideRootLayer( treeNodeItem );
		}		
	}

    /// <summary>
    /// Root row object, set by GenerateTreeNode when parent is null; HideRootLayer starts from it.
    /// </summary>
    private GameObject m_itemRoot;
	//生成节点类
    private void GenerateTreeNode(TreeViewItemData treeItem,GameObject parent)
    {
        // Rows are created depth first, each parent before its children, and each row is added to
        // its parent's ChildrenObjs.
        GameObject item = CreateItemContentFromTemplate(m_useCheckbox, treeItem);
        if(parent == null)
        {
            m_itemRoot = item;
        }
        else
        {
            UITreeViewItem parentNode = parent.GetComponent<UITreeViewItem>();
            parentNode.ChildrenObjs.Add(item);
        }
        for (int i = 0; i < treeItem.Chidren.Count; i++ )
        {
            TreeViewItemData tItemData = treeItem.Chidren[i];
            GenerateTreeNode(tItemData, item);
        }
    }

    /// <summary>
    /// Direct children of m_treeitemTemplate, found by InitializeTemplate and cloned for every row.
    /// </summary>
    private Transform m_iconTemplate;
    private Transform m_checkboxTemplate;
    private Transform m_textTemplate;
}
/// <summary>
/// 需要注意的是，树的根节点是唯一的。
/// 子节点可以有任意多个。
/// </summary>
public class TreeViewItemData
{
    private string m_name = string.Empty;

    /// <summary>
    /// 当前节点名字
    /// </summary>
    public string Name
    {
        get { return m_name; }
        set { this.m_name = value; }
    }

    private int m_currentLayer;//当前的层级
    public int CurrentLayer
    {
        get { return m_currentLayer; }
        set { this.m_currentLayer = value; }
    }
    private TreeViewItemData m_parent;//父节点
    public TreeViewItemData Parent
    {
        get { return m_parent; }
        set { this.m_parent = value; }
    }

    /// <summary>
    /// Starts empty rather than null; ReadXML2Data and CreateItem read Count and call Add on it
    /// directly.
    /// </summary>
    private List<TreeViewItemData> m_chidren = new List<TreeViewItemData>();//子节点列表
    public List<TreeViewItemData> Chidren
    {
        get { return m_chidren; }
        set { this.m_chidren = value; }
    }


}
