/*
 * Builds a small path-grid file byte by byte and checks that PathGridFile reads each of its
 * sections back. It then checks that EditorSolidityGrid keeps a separate flag per cell type and
 * reports points off the grid as blocked. WriteGridFile's byte layout must agree with the offsets
 * in its header. Both tests number cells row by row, so they fix the cell numbering as well as the
 * stored values.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class PathGridTests
{
    const int Rows = 2, Cols = 3;

    static byte[] WriteGridFile()
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        // A 2 by 3 cell grid has 3 by 4 = 12 corner points, six more than its cells.
        int cells = Rows * Cols, points = (Rows + 1) * (Cols + 1);
        // The offsets assume the header takes 56 bytes. The three coordinate floats then fill 56
        // to 68, the six cell bytes 68 to 74, the six average-height floats 74 to 98, and the
        // twelve point heights start at 98.
        PathGridFileHeader header = new PathGridFileHeader
        {
            m_version = 3, m_numCellColumn = Cols, m_numCellRow = Rows, m_cellSize = 0.5f, m_heightMode = 1,
            m_gridCellWorldCoordinatesCount = 3, m_gridCellWorldCoordinatesOffset = 56,
            m_numCellInfoCount = cells, m_cellInfoOffset = 68,
            m_numCellAvgHeightCount = cells, m_cellAvgHeightOffset = (uint)(68 + cells),
            m_numCellPointHeightCount = points, m_cellPointHeightOffset = (uint)(68 + cells + 4 * cells),
        };
        header.WriteToFile(w);
        w.Write(10f); w.Write(1f); w.Write(20f);
        for (int i = 0; i < cells; i++) w.Write((byte)i);
        for (int i = 0; i < cells; i++) w.Write(i * 0.5f);
        for (int i = 0; i < points; i++) w.Write(i * 2f);
        w.Flush();
        return ms.ToArray();
    }

    [Fact]
    public void GridFileWrittenReadsBackEverySection()
    {
        using (GameWorld world = new GameWorld())
        {
            string path = Path.Combine(world.Assets, "Resources/SceneData/PathFinding/s1_PathData.pathfinding.bytes");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, WriteGridFile());

            PathGridFile grid = new PathGridFile();
            grid.Initialize();
            // The file is looked up as name_PathData.pathfinding under
            // Resources/SceneData/PathFinding, so "missing" finds nothing and returns false.
            Assert.False(grid.ReadResourcesData("missing"));
            Assert.True(grid.ReadResourcesData("s1"));
            Assert.Equal(3u, grid.m_mapHeader.m_version);
            Assert.Equal(0.5f, grid.m_mapHeader.m_cellSize);
            Assert.Equal(new Vector3(10, 1, 20), grid.m_gridWorldCoordinates);
            // Cells are numbered row times column count plus column, so (1,1) is 1*3+1 = 4, whose
            // byte was written as 4.
            Assert.Equal(4, grid.GetTerrainInfo(1, 1));
            // (1,2) is cell 5, stored as 5*0.5 = 2.5.
            Assert.Equal(2.5f, grid.GetAvgHeight(1, 2));
            // Points run four to a row, so (1,2) is point 1*4+2 = 6, stored as 6*2.
            Assert.Equal(2f * 6, grid.GetPointHeight(1, 2));
            grid.SetAvgHeight(0, 1, 7f);
            Assert.Equal(7f, grid.GetAvgHeight(0, 1));
        }
    }

    [Fact]
    public void SolidityGridKeepsOneFlagPerTypeAndBlocksOffGrid()
    {
        EditorSolidityGrid grid = new EditorSolidityGrid();
        grid.Awake(new Vector3(10, 0, 10), 4, 5, 2f);
        // With origin (10,0,10) and 2-unit cells, (13,0,15) falls in column 1, row 2, which the
        // index overload below addresses as 2*5+1 = 11.
        Vector3 cell = new Vector3(13, 0, 15);
        grid.SetTerrainInfo(cell, TERRAIN_CELL_TYPE.OBSTRUCTED, true);
        Assert.True(grid.IsBlocked(cell, TERRAIN_CELL_TYPE.OBSTRUCTED));
        Assert.False(grid.IsBlocked(cell, TERRAIN_CELL_TYPE.SAFE_AREA));
        Assert.True(grid.IsBlocked(2 * 5 + 1, TERRAIN_CELL_TYPE.OBSTRUCTED));
        // (11,0,11) is cell 0, which was never set.
        Assert.False(grid.IsBlocked(new Vector3(11, 0, 11), TERRAIN_CELL_TYPE.OBSTRUCTED));
        // x = 9 lies left of the origin, so the point is off the grid and blocked for any type.
        Assert.True(grid.IsBlocked(new Vector3(9, 0, 11), TERRAIN_CELL_TYPE.OBSTRUCTED));
        // z = 19 gives row 4, past the last of four rows, so it is blocked even for SAFE_AREA,
        // which was never set.
        Assert.True(grid.IsBlocked(new Vector3(11, 0, 19), TERRAIN_CELL_TYPE.SAFE_AREA));
        // Index 99 lies past the 20 cells, and the call must return without throwing.
        grid.SetTerrainInfo(99, TERRAIN_CELL_TYPE.SAFE_AREA, true);
        grid.SetTerrainInfo(cell, TERRAIN_CELL_TYPE.OBSTRUCTED, false);
        Assert.False(grid.IsBlocked(cell, TERRAIN_CELL_TYPE.OBSTRUCTED));
    }
}
