/*
 * Carries the settings for generating a path grid. These cover the cell counts and cell size, the
 * allowed height difference, the height and ray-cast axis modes, and flags for which data to
 * generate or output. It only stores values, and each field is read and written through a matching
 * property.
 */
using UnityEngine;

public class PathGridEditorInfo
{
    //射线检测方向
	private AXIS_MODE m_axisMode;

	private int m_rowsOfCell;
	private int m_columnsOfCell;
	private float m_sizeOfCell;

    //高度差
	private float m_heightDiff;

    //是否生成高度差
	private bool m_isGenerateHeightDiff;

    //是否生成踪迹
	private bool m_isGenerateFootprint;

    // 生成安全区
	private bool m_isOutputSafeArea;
	private bool m_isOutputObstructed;

    //生成模式
	private PATH_HEIGHT_MODE m_heightMode;

    //是否生成格子顶点高度
	private bool m_isGenerateCellPointHeight;

    /// <summary>
    /// Starts as a 10 by 10 grid of cells of size 1.0, with a height difference of 1.0. The two
    /// modes stay at their enum defaults and every flag is false.
    /// </summary>
    public PathGridEditorInfo()
    {
        //默认值
        m_rowsOfCell = 10;
        m_columnsOfCell = 10;
        m_sizeOfCell = 1.0f;

        m_heightDiff = 1.0f;
	}

	/// <summary>
	/// Columns come before rows in the argument list. The axis mode, the stored height mode and the
	/// obstructed-output flag are not assigned here, so they keep their defaults until set through
	/// the properties.
	/// </summary>
	public PathGridEditorInfo( int columns, int rows, float sizeOfCell, float heightDiff,
		PATH_HEIGHT_MODE heightMode, bool isGenerateHeightDiff, bool isGenerateFootprint,
		bool isGenerateCellPointHeight, bool isGenerateSafeArea )
	{
		m_rowsOfCell = rows;
		m_columnsOfCell = columns;
		m_sizeOfCell = sizeOfCell;
		
		m_heightDiff = heightDiff;
		
		m_isGenerateHeightDiff = isGenerateHeightDiff;
		m_isGenerateFootprint = isGenerateFootprint;
		
		// The isGenerateSafeArea argument fills the output-safe-area flag.
		m_isOutputSafeArea = isGenerateSafeArea;
		
		m_isGenerateCellPointHeight = isGenerateCellPointHeight;
	}

	public AXIS_MODE AxisMode
	{
		get { return m_axisMode; }
		set { m_axisMode = value; }
	}

	public int RowsOfCell
	{
		get { return m_rowsOfCell; }
		set { m_rowsOfCell = value; }
	}

	public int ColumnsOfCell
	{
		get { return m_columnsOfCell; }
		set { m_columnsOfCell = value; }
	}
	
	public float SizeOfCell
	{
		get { return m_sizeOfCell; }
		set { m_sizeOfCell = value; }
	}

	public float HeightDiff
	{
		get { return m_heightDiff; }
		set { m_heightDiff = value; }
	}
	public bool IsGenerateHeightDiff
	{
		get { return m_isGenerateHeightDiff; }
		set { m_isGenerateHeightDiff = value; }
	}
	
	public bool IsGenerateFootprint
	{
		get { return m_isGenerateFootprint; }
		set { m_isGenerateFootprint = value; }
	}
	
	public bool IsOutputSafeArea
	{
		get { return m_isOutputSafeArea; }
		set { m_isOutputSafeArea = value; }
	}

	public bool IsOutputObstructed
	{
		get { return m_isOutputObstructed; }
		set { m_isOutputObstructed = value; }
	}

	public PATH_HEIGHT_MODE HeightMode
	{
		get { return m_heightMode; }
		set { m_heightMode = value; }
	}

	public bool IsGenerateCellPointHeight
	{
		get { return m_isGenerateCellPointHeight; }
		set { m_isGenerateCellPointHeight = value; }
	}
}
