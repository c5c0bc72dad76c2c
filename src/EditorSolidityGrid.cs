/*
 * Stores one byte of flag bits per cell on top of the EditorGrid layout, with each
 * TERRAIN_CELL_TYPE value used as a bit position in that byte. Awake sizes the array and clears
 * the obstructed and safe-area bits. The setters write whole bytes or single bits, chosen by cell
 * index or by world position, and IsBlocked reads one bit back. The position overloads turn the
 * position into a cell index and pass it to the index overloads.
 */
using UnityEngine;
using System;

/// <summary>
/// 地理信息格，寻路格子
/// </summary>
public class EditorSolidityGrid : EditorGrid {
	private byte[,] m_terrainInfoList;

    public EditorSolidityGrid()
    {
    }

	public byte[,] TerrainInfoList {
		get { return m_terrainInfoList; }
		set { m_terrainInfoList = value; }
	}

	/// <summary>
	/// The array is sized rows by columns after the base grid is set up. Each cell starts from 0x00
	/// with its OBSTRUCTED and SAFE_AREA bits set to false.
	/// </summary>
	public override void Awake( Vector3 origin, int numRows, int numCols, float cellSize ){
 
		base.Awake(origin, numRows, numCols, cellSize);
		m_terrainInfoList = new byte[numRows, numCols];
		
		// 默认所有格子都是寻路可行的
		for( int i = 0; i < numRows; ++i )
		{
			for( int j = 0; j < numCols; ++j)
			{
				byte cellInfo = 0x00;
				cellInfo = ByteUtil.SetByteBit( cellInfo, (int)TERRAIN_CELL_TYPE.OBSTRUCTED, false );
				cellInfo = ByteUtil.SetByteBit( cellInfo, (int)TERRAIN_CELL_TYPE.SAFE_AREA, false );
				m_terrainInfoList[i, j] = cellInfo;
			}
		}
	}

	public void SetTerrainInfo( byte[,] terrainInfoList )
	{
		// The array is cloned, so later edits to the caller's array do not reach this grid, and
		// edits here do not reach the caller's array.
		m_terrainInfoList = ( byte[,] )terrainInfoList.Clone();
	}
	
	public void SetTerrainInfo( int cellIndex, byte info )
	{
		// An out-of-range index is dropped without any error.
		if( !IsInBounds( cellIndex ) )	return;
		int column = GetColumn( cellIndex );
		int row = GetRow( cellIndex );
		m_terrainInfoList[row,column] = info;
	}
	
	public void SetTerrainInfo( Vector3 cellPos, byte info )
	{
		int cellIndex = GetCellIndex( cellPos );
		SetTerrainInfo( cellIndex, info );
	}

	/// <summary>
	/// 标识一个格子为非寻路格子
	/// </summary>
	/// <param name="cellIndex"></param>
	public void SetTerrainInfo( int cellIndex, TERRAIN_CELL_TYPE type, bool flag )
	{
		if(!IsInBounds(cellIndex))	return;
		int column = GetColumn(cellIndex);
		int row = GetRow(cellIndex);
		// Only the bit for the given type changes; the cell's other flag bits keep their values.
		m_terrainInfoList[row,column] = ByteUtil.SetByteBit(m_terrainInfoList[row,column], (int)type, flag);
	}

	/// <summary>
	/// 标识一个格子为非寻路格子
	/// </summary>
	/// <param name="cellPos"></param>
	public void SetTerrainInfo( Vector3 cellPos, TERRAIN_CELL_TYPE type, bool flag )
	{
		int cellIndex = GetCellIndex(cellPos);
		SetTerrainInfo(cellIndex, type, flag);
	}

	public bool IsBlocked(Vector3 pos, TERRAIN_CELL_TYPE type)
	{
		int cellIndex = GetCellIndex(pos);
		bool inBounds = IsInBounds(cellIndex);
		// A position off the grid counts as blocked, whatever type is asked about.
		if(!inBounds)	return true;
		int column = GetColumn(cellIndex);
		int row = GetRow(cellIndex);
		// Returns true when the bit numbered by type is set in the cell's byte.
		return Convert.ToBoolean(ByteUtil.GetByteBit(m_terrainInfoList[row,column], (int)type));
	}

	public bool IsBlocked(int index, TERRAIN_CELL_TYPE type)
	{
		int row = GetRow(index);
		int column = GetColumn(index);
		if(!IsInBounds(column, row))	return true;
		return Convert.ToBoolean(ByteUtil.GetByteBit(m_terrainInfoList[row,column], (int)type));
	}
}
