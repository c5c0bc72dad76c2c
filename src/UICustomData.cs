/*
 * Holds one GameObject reference, RootPanel, on a UI object; its OnDestroy does nothing.
 */
using UnityEngine;

/// <summary>
/// 用于保存UI上的自定义数据
/// </summary>
public class UICustomData : MonoBehaviour
{
    private GameObject rootPanel = null;
    public GameObject RootPanel//用于保存该UI的根结点
    {
        get { return rootPanel; }
        set { rootPanel = value; }
    }
    void OnDestroy()
    {

    }
}
