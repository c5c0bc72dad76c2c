/*
 * Sets the render queue of every Renderer under this object, inactive ones included, to the
 * widget's draw-call queue plus addNum. It checks each LateUpdate and writes only when that sum
 * changes. SetSortType picks +1 or -1, and UpdateUISort forces 3000 plus addNum.
 */
using System;
using UnityEngine;

/// <summary>
/// 根据widget所在drawcall的renderQueue调整子物体渲染器的渲染顺序
/// </summary>
public class UISortBehavior : MonoBehaviour {

	public UIWidget widget;
	
	public int addNum = 1;
	public bool Debug_logIsUp = false;

	int rq = 0;
	
	[NonSerialized]
	private Renderer[] m_renderer;
	
	public void SetSortType(bool isUP)
	{
		Debug_logIsUp  = isUP;
		addNum = isUP? +1:-1;
	}

	void Awake()
	{
		m_renderer = GetComponentsInChildren<Renderer>(true);
	}

	/// <summary>
	/// 更新ui排序系统
	/// </summary>
	public void UpdateUISort()
	{
		if (m_renderer == null)
		{
			m_renderer = GetComponentsInChildren<Renderer>(true);
		}
		
		foreach (Renderer tRenderer in m_renderer)
		{
			tRenderer.material.renderQueue = 3000 + addNum;
		}
        // Clearing rq lets the next Adjust reapply the widget's queue over the fixed value.
        rq= 0;
	}
	
	void LateUpdate()
	{
		Adjust();
	}

	void Adjust()
	{
		if (m_renderer != null && widget != null && widget.drawCall != null)
		{
			if (rq == (widget.drawCall.renderQueue + addNum))
			{
				return;
			}
			rq = widget.drawCall.renderQueue + addNum;
			foreach (Renderer tRenderer in m_renderer)
			{
				if (tRenderer.material.renderQueue != rq)
				{
					tRenderer.material.renderQueue = rq;
				}
			}
			
		}
	}
}
