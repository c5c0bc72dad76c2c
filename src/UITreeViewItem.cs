/*
 * Keeps the state of one row of a tree built by UITreeView and reacts to clicks on its expander
 * icon and its label. Expanding or collapsing activates or deactivates the rows in ChildrenObjs
 * recursively, then has the parent object's UITable lay them out again. A label click toggles
 * selection by setting the alpha of a highlight UITexture. In multi-select the tree's
 * CurrentMultiSelected list follows each toggle; in single select the tree's CurrentSelected moves
 * to this row. Start finds the tree through transform.parent, so a row must be a direct child of
 * the tree object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 树形图的节点
/// </summary>
public class UITreeViewItem : MonoBehaviour
{
    /// <summary>
    /// 伸缩图标控制的结点
    /// </summary>
    private UITable m_layout;
    /// <summary>
    /// 树形图
    /// </summary>
    private UITreeView m_treeview;
    /// <summary>
    /// 节点内容
    /// </summary>
    private List<GameObject> m_iconsList = new List<GameObject>();
    /// <summary>
    /// 是否有孩子节点
    /// </summary>
    private bool m_hasChildren;
    /// <summary>
    /// 是否展开
    /// </summary>
    private bool m_isExpanded;
    /// <summary>
    /// 当前层级（根节点层级为0）
    /// </summary>
    private int m_currentLayer;
    /// <summary>
    /// 是否使用checkbox
    /// </summary>
    private bool m_enableCheckBox;
    /// <summary>
    /// Row objects of this node's direct children, filled by UITreeView.GenerateTreeNode.
    /// </summary>
    private List<GameObject> m_ChildrenObjs = new List<GameObject>();
    private bool m_isSelected = false;
    private UITreeView m_treeviewItem;
    private UITexture m_highlightingBG;//高亮背景贴图

    /// <summary>
    /// 是否有子节点
    /// </summary>
    public bool HasChildren
    {
        get { return m_hasChildren; }
        set { this.m_hasChildren = value; }
    }

    /// <summary>
    /// 节点是否展开
    /// </summary>
    public bool IsExpanded
    {
        get { return m_isExpanded; }
        set { this.m_isExpanded = value; }
    }

    /// <summary>
    /// 当前层级
    /// </summary>
    public int CurrentLayer
    {
        get { return m_currentLayer; }
        set { this.m_currentLayer = value; }
    }

    /// <summary>
    /// 是否使用选择框
    /// </summary>
    public bool EnableCheckBox
    {
        get { return m_enableCheckBox; }
        set { this.m_enableCheckBox = value; }
    }


    /// <summary>
    /// 节点内容
    /// </summary>
    public List<GameObject> IconsList
    {
        get { return m_iconsList; }
        set { this.m_iconsList = value; }
    }


    /// <summary>
    /// 子节点容器
    /// </summary>
    public List<GameObject> ChildrenObjs
    {
        get { return m_ChildrenObjs; }
        set { this.m_ChildrenObjs = value; }
    }

    /// <summary>
    /// 是否选中
    /// </summary>
    public bool IsSelected
    {
        get { return m_isSelected; }
        set { this.m_isSelected = value; }
    }

    void Awake()
    {

    }

    void Start()
    {
        Initialize();
    }

    void Update()
    {

    }

    void Initialize()
    {
        m_layout = GetComponent<UITable>();
        m_treeview = transform.parent.GetComponent<UITreeView>();
        // The first UITexture found, this object included, serves as the highlight;
        // ShowNodeBackground and UnshowNodeBackground need it.
        m_highlightingBG = transform.GetComponentInChildren<UITexture>();
    }

    /// <summary>
    /// 伸展图标点击响应
    /// </summary>
    /// <param name="sender"></param>
    public void OnIconClick(GameObject sender)
    {
        if(!m_hasChildren)
        {
            return;
        }
        //展开
        if (m_isExpanded)
        {
            // Both walks handle a child's subtree before the child itself.
            DisableNodes();
            m_isExpanded = false;
        }
        else
        {
            EnableNodes();
            m_isExpanded = true;
        }
        // Rows are direct children of the tree object, so the parent's UITable is the one that
        // lays them out again after rows are shown or hidden.
        UITable parentTable = transform.parent.GetComponent<UITable>();
        parentTable.Reposition();
    }
    /// <summary>
    /// 节点文字点击响应
    /// </summary>
    /// <param name="sender"></param>
    public void OnTextClick(GameObject sender)
    {
        // 对选中进行响应
        if (m_treeview.m_useMultiSelect)
        {
            if (m_isSelected)
            {
                if (m_treeview.CurrentMultiSelected.Contains(this))
                {
                    m_treeview.CurrentMultiSelected.Remove(this);
                }
                UnshowNodeBackground();
            }
            else
            {
                m_treeview.CurrentMultiSelected.Add(this);
                ShowNodeBackground();
            }
            // m_isSelected flips only after the highlight and list are updated, so the branches
            // above test the state from before the click.
            m_isSelected = !m_isSelected;
        }
        else
        {
            if (m_isSelected)
            {
                UnshowNodeBackground();
            }
            else
            {
                ShowNodeBackground();
            }
            m_isSelected = !m_isSelected;
            // In single select, the previously selected node loses its highlight and its selection,
            // and this node becomes CurrentSelected.
            if (m_treeview.CurrentSelected != this)
            {
                // Clicking the current selection again only clears its highlight and IsSelected;
                // it stays CurrentSelected, so the next click on it selects it again without
                // touching any other row.
                if (m_treeview.CurrentSelected == null)
                {
                    m_treeview.CurrentSelected = this;
                }
                else
                {
                    m_treeview.CurrentSelected.UnshowNodeBackground();
                    m_treeview.CurrentSelected.IsSelected = false;
                    m_treeview.CurrentSelected = this;
                }                
            }
        }
    }
    /// <summary>
    /// 显示选中背景
    /// </summary>
    public void ShowNodeBackground()
    {
        Color tColor = m_highlightingBG.color;
        // Only alpha changes, keeping the texture's tint; 1 shows it fully.
        tColor.a = 1;
        m_highlightingBG.color = tColor;
    }

    /// <summary>
    /// 不显示选中背景
    /// </summary>
    public void UnshowNodeBackground()
    {
        Color tColor = m_highlightingBG.color;
        // Alpha 0 hides the highlight while the texture object stays active.
        tColor.a = 0;
        m_highlightingBG.color = tColor;
    }

    private void EnableNodes()
    {
        for (int i = 0; i < m_ChildrenObjs.Count; i++ )
        {
            GameObject tempChild = m_ChildrenObjs[ i ];
            UITreeViewItem tChildItem = tempChild.GetComponent<UITreeViewItem>();
            tChildItem.EnableNodes();
            tempChild.SetActive(true);
        }    
    }

    private void DisableNodes()
    {
        for (int i = 0; i < m_ChildrenObjs.Count; i++)
        {
            GameObject tempChild = m_ChildrenObjs[i];
            UITreeViewItem tChildItem = tempChild.GetComponent<UITreeViewItem>();
            tChildItem.DisableNodes();
            tempChild.SetActive(false);
        }
    }

}
