using UnityEngine;

/// <summary>
/// A grid of square cells on the XZ plane from origin: cell index = row * columns + column.
/// </summary>
public class EditorGrid
{
    protected Vector3 m_origin;
    protected int m_numberOfRows;
    protected int m_numberOfColumns;
    protected float m_cellSize;

    public virtual void Awake(Vector3 origin, int numRows, int numCols, float cellSize)
    {
        m_origin = origin;
        m_numberOfRows = numRows;
        m_numberOfColumns = numCols;
        m_cellSize = cellSize;
    }

    /// <summary>The index of the cell holding pos, or -1 off the grid.</summary>
    public int GetCellIndex(Vector3 pos)
    {
        int column = Mathf.FloorToInt((pos.x - m_origin.x) / m_cellSize);
        int row = Mathf.FloorToInt((pos.z - m_origin.z) / m_cellSize);
        if (!IsInBounds(column, row))
        {
            return -1;
        }
        return row * m_numberOfColumns + column;
    }

    public bool IsInBounds(int index)
    {
        return index >= 0 && index < m_numberOfRows * m_numberOfColumns;
    }

    public bool IsInBounds(int col, int row)
    {
        return col >= 0 && col < m_numberOfColumns && row >= 0 && row < m_numberOfRows;
    }

    public int GetRow(int index)
    {
        return index / m_numberOfColumns;
    }

    public int GetColumn(int index)
    {
        return index % m_numberOfColumns;
    }
}
