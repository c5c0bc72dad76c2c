/*
 * Reads and holds a binary path-finding grid: a fixed header, then sections for the grid origin,
 * per-cell flag bytes, per-cell average heights and per-corner heights. PathGridFileHeader writes
 * and reads the header fields in one fixed order. PathGridFile loads the data from a file on disk
 * or from ResourceManager data, seeks to each section by the offsets in the header, and keeps each
 * section as a raw byte array. The getters and setters index those arrays in row-major order and
 * decode heights as 4-byte floats. Initialize must run before any read, because reading fills the
 * header it creates.
 */
using UnityEngine;
using System;
using System.IO;

/// <summary>
/// 寻路高度格子文件
/// </summary>
public class PathGridFileHeader
{
    /// <summary>
    /// Each field here is 4 bytes, so the written header is 56 bytes long.
    /// </summary>
    public uint m_version; // 版本
    public int m_numCellColumn; //格子列数
    public int m_numCellRow; //格子行数
    public float m_cellSize;  //格子大小
    public int m_heightMode; //高度模式
    public int m_axisMode; //射线检测方向
	// row + 1 * col + 1 个（格子Point的位置(x, y, z)）
    public int m_gridCellWorldCoordinatesCount; //世界坐标 点数
    /// <summary>
    /// The offsets are absolute stream positions, and ReadDataFromStream seeks to each one, so the
    /// sections do not need to follow the header in any set order.
    /// </summary>
    public uint m_gridCellWorldCoordinatesOffset; //+ 12 * numOfCell
	// 世界坐标 row * col个（格子基本信息）
    public int m_numCellInfoCount;  //格子信息量
    public uint m_cellInfoOffset; // + 1 * numOfCell
	// 格子信息
    public int m_numCellAvgHeightCount;
    public uint m_cellAvgHeightOffset; // + 4 * numOfCell
	// 格子平均高度
    public int m_numCellPointHeightCount; //格子顶点高度数
    public uint m_cellPointHeightOffset; // + 4 * numOfCell + 4 * numOfCell

    /// <summary>
    /// 写入文件头
    /// </summary>
    /// <param name="binaryWriter"></param>
    public void WriteToFile(BinaryWriter binaryWriter)
    {
		// The write order must match ReadFromFile exactly, because nothing in the stream marks
		// where one field ends.
		binaryWriter.Write(m_version);

        binaryWriter.Write(m_numCellColumn);

        binaryWriter.Write(m_numCellRow);

		binaryWriter.Write(m_cellSize);
		
		binaryWriter.Write(m_heightMode);
		
		binaryWriter.Write(m_axisMode);
		
		binaryWriter.Write(m_gridCellWorldCoordinatesCount);
		
		binaryWriter.Write(m_gridCellWorldCoordinatesOffset);
		
		binaryWriter.Write(m_numCellInfoCount);

		binaryWriter.Write(m_cellInfoOffset);
		
		binaryWriter.Write(m_numCellAvgHeightCount);

		binaryWriter.Write(m_cellAvgHeightOffset);
		
		binaryWriter.Write(m_numCellPointHeightCount);
		
		binaryWriter.Write(m_cellPointHeightOffset);
    }

    /// <summary>
    /// 读取文件头
    /// </summary>
    /// <param name="binaryReader"></param>
    public void ReadFromFile(BinaryReader binaryReader)
    {
		// Fields are read back in WriteToFile's order, leaving the reader just past the header.
		m_version = binaryReader.ReadUInt32();
		m_numCellColumn = binaryReader.ReadInt32();
		m_numCellRow = binaryReader.ReadInt32();
		m_cellSize = binaryReader.ReadSingle();
		m_heightMode = binaryReader.ReadInt32();
		m_axisMode = binaryReader.ReadInt32();
        m_gridCellWorldCoordinatesCount = binaryReader.ReadInt32();
        m_gridCellWorldCoordinatesOffset = binaryReader.ReadUInt32();
		m_numCellInfoCount = binaryReader.ReadInt32();
        m_cellInfoOffset = binaryReader.ReadUInt32();
        m_numCellAvgHeightCount = binaryReader.ReadInt32();
        m_cellAvgHeightOffset = binaryReader.ReadUInt32();
        m_numCellPointHeightCount = binaryReader.ReadInt32();
        m_cellPointHeightOffset = binaryReader.ReadUInt32();
    }
}

public class PathGridFile
{
    /// <summary>
    /// This is created by Initialize, and the read methods and every getter and setter dereference
    /// it.
    /// </summary>
    public PathGridFileHeader m_mapHeader;
    
	private byte[] m_cellAvgHeight;
	//格子顶点高度数
    private byte[] m_gridPointHeight;
	//格子信息
    private byte[] m_terrainInfo;
	//世界坐标
    public Vector3 m_gridWorldCoordinates = Vector3.zero; 

    public PathGridFile()
    {
    }

	public byte[] CellAvgHeight
	{
		get { return m_cellAvgHeight; }
		set { m_cellAvgHeight = value; }
	}
	
	public byte[] GridPointHeight
	{
		get { return m_gridPointHeight; }
		set { m_gridPointHeight = value; }
	}

	public byte[] TerrainInfo
	{
		get { return m_terrainInfo; }
		set { m_terrainInfo = value; }
	}



    /// <summary>
    /// 获取格子平均高度
    /// </summary>
    /// <param name="row"></param>
    /// <param name="column"></param>
    public float GetAvgHeight(int row, int column)
    {
        // Cells are stored row-major. With 10 columns, row 2 column 3 is cell 23, stored in bytes
        // 92 to 95.
        int index = row * m_mapHeader.m_numCellColumn + column;
        int offset = index * 4;
        return BitConverter.ToSingle(m_cellAvgHeight, offset);
    }

    public void SetAvgHeight(int row, int column, float height)
    {
        // BitConverter produces the four bytes in the same byte order that GetAvgHeight decodes
        // them with.
        byte[] bytes = BitConverter.GetBytes(height);
        int index = row * m_mapHeader.m_numCellColumn + column;
        int offset = index * 4;

        m_cellAvgHeight[offset] = bytes[0];
        m_cellAvgHeight[offset + 1] = bytes[1];
        m_cellAvgHeight[offset + 2] = bytes[2];
        m_cellAvgHeight[offset + 3] = bytes[3];
    }


    /// <summary>
    /// 获取格子顶点高度
    /// </summary>
    /// <param name="row"></param>
    /// <param name="column"></param>
    public float GetPointHeight(int row, int column)
    {
        // The corner grid has one more column than the cell grid. With 10 columns, row 2 column 3
        // is point 2*11+3 = 25, at byte offset 100.
        int index = row * (m_mapHeader.m_numCellColumn + 1) + column;
        int offset = index * 4;
        return BitConverter.ToSingle(m_gridPointHeight, offset);
    }
	
    public void SetPointHeight(int row, int column, float height)
    {
        byte[] bytes = BitConverter.GetBytes(height);
        int index = row * (m_mapHeader.m_numCellColumn + 1) + column;
        int offset = index * 4;

        m_gridPointHeight[offset] = bytes[0];
        m_gridPointHeight[offset + 1] = bytes[1];
        m_gridPointHeight[offset + 2] = bytes[2];
        m_gridPointHeight[offset + 3] = bytes[3];
    }

    /// <summary>
    /// 读取格子基本信息
    /// </summary>
    /// <param name="row"></param>
    /// <param name="column"></param>
    /// <returns></returns>
    public byte GetTerrainInfo(int row, int column)
    {
        int index = row * m_mapHeader.m_numCellColumn + column;
        // Each cell takes one byte, so the cell index is also the byte offset.
        return m_terrainInfo[index];
    }

    public void SetTerrainInfo(int row, int column, byte info)
    {
        int index = row * m_mapHeader.m_numCellColumn + column;
        m_terrainInfo[index] = info;
    }

    public void Initialize()
    {
        m_mapHeader = new PathGridFileHeader();
    }

    public void UnInitialize()
    {
        // Clearing the references lets the arrays be collected. Initialize must be called again
        // before another read.
        m_mapHeader = null;
        m_gridWorldCoordinates = Vector3.zero;

        if (m_cellAvgHeight != null)
        {
            m_cellAvgHeight = null;
        }

        if (m_gridPointHeight != null)
        {
            m_gridPointHeight = null;
        }

        if (m_terrainInfo != null)
        {
            m_terrainInfo = null;
        }
    }

    /// <summary>
    /// 读取文件
    /// </summary>
    public bool ReadFileData(string sceneName)
    {
        // The file is found in a fixed folder under Assets by scene name. A missing file is logged
        // and reported as false.
        string inputPath = "Assets/ServerMapFile/MapPath/" + sceneName + "_PathData.pathfinding.bytes";
        if (File.Exists(inputPath) == false)
        {
            Debuger.Log("Read path finding info failed...");
			return false;
        }

        ReadDataFromFile(inputPath);
		return true;
    }

    public bool ReadResourcesData(string sceneName)
    {
        // This path has no .bytes extension and is handed to ResourceManager. A null result from
        // LoadBinaryData makes the method return false.
        string inputPath = "SceneData/PathFinding/" + sceneName + "_PathData.pathfinding";
		return ReadDataFromResources(inputPath);
    }

    /// <summary>
    /// 读取
    /// </summary>
    /// <param name="path"></param>
    public void ReadDataFromFile(string path)
    {
        // The finally block closes the file even if parsing throws partway through.
        FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read);
        try
        {
            ReadDataFromStream(file);
        }
        finally
        {
            file.Close();
        }
        file = null;
    }

    /// <summary>
    /// 读取
    /// </summary>
    /// <param name="path"></param>
    public bool ReadDataFromResources(string path)
    {
		byte[] data = Singleton<ResourceManager>.Instance.LoadBinaryData(path);
		if(data == null){
			return false;
		}
		MemoryStream ms = new MemoryStream(data);
        ReadDataFromStream(ms);

        ms.Close();
        ms = null;
		
		return true;
    }

    /// <summary>
    /// 读取数据
    /// </summary>
    /// <param name="input"></param>
    public void ReadDataFromStream(Stream input)
    {
        BinaryReader binaryReader = new BinaryReader(input);
        // Each section is found by seeking to its absolute offset from the header, not by reading
        // the stream in sequence.
        input.Position = 0;
        m_mapHeader.ReadFromFile(binaryReader);
        input.Position = m_mapHeader.m_gridCellWorldCoordinatesOffset;
        // The origin is read only when the header gives exactly three floats. Otherwise it keeps
        // its current value.
        if (m_mapHeader.m_gridCellWorldCoordinatesCount == 3)
        {
            m_gridWorldCoordinates.x = binaryReader.ReadSingle();
			m_gridWorldCoordinates.y = binaryReader.ReadSingle();
			m_gridWorldCoordinates.z = binaryReader.ReadSingle();
		}

        input.Position = m_mapHeader.m_cellPointHeightOffset;
        // A zero count skips this section and leaves any array from an earlier read in place.
        if (m_mapHeader.m_numCellPointHeightCount > 0)
        {
            //加载顶点高度
            int count = (m_mapHeader.m_numCellRow + 1) * (m_mapHeader.m_numCellColumn + 1) * 4;
            // For a 10 by 10 grid this is 11 * 11 * 4 = 484 bytes.
            m_gridPointHeight = binaryReader.ReadBytes(count);	
        }
      
        input.Position = m_mapHeader.m_cellAvgHeightOffset;
        if (m_mapHeader.m_numCellAvgHeightCount > 0)
        {
            //加载格子平均高度
            int count = m_mapHeader.m_numCellRow * m_mapHeader.m_numCellColumn * 4;
            // For a 10 by 10 grid this is 400 bytes.
            m_cellAvgHeight = binaryReader.ReadBytes(count);
        }

        input.Position = m_mapHeader.m_cellInfoOffset;
        if (m_mapHeader.m_numCellInfoCount > 0)
        {
			//加载格子基本信息
            int count = m_mapHeader.m_numCellRow * m_mapHeader.m_numCellColumn;
            // One byte per cell, so 100 bytes for a 10 by 10 grid.
            m_terrainInfo = binaryReader.ReadBytes(count);
        }
        // Closing the BinaryReader also closes the stream it wraps.
        binaryReader.Close();
    }
}
