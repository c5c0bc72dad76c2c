// Stand-in of NGUI: UITable, laying its children out one under another.
using UnityEngine;

/// <summary>NGUI's table of one column: Reposition puts the active children one under another, in
/// their order, each as tall as its tallest active widget.</summary>
public class UITable : MonoBehaviour
{
    public void Reposition()
    {
        float y = 0f;
        foreach (Transform child in transform)
        {
            if (!child.gameObject.activeSelf) continue;
            child.localPosition = new Vector3(child.localPosition.x, y, child.localPosition.z);
            int height = 0;
            foreach (UIWidget w in child.GetComponentsInChildren<UIWidget>()) height = Mathf.Max(height, w.height);
            y -= height;
        }
    }
}
