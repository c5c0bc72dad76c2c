using UnityEngine;
using System.Collections.Generic;

public class CameraRange
{
    public List<float> limits;
    public CameraRange(float mapWidth, int rangeCount)
    {
        Initialize(mapWidth, rangeCount);
    }

    /// <summary>
    /// rangeCount equal ranges give rangeCount + 1 limits; width 90 with rangeCount 3 gives 0, 30,
    /// 60, 90. Width ≤ 0 leaves limits empty, and getRange then indexes an empty list.
    /// </summary>
    public void Initialize(float width,int rangeCount = 1)
    {
        limits = new List<float>();
        if(width>0)
        {
            float cut = 1.0f/rangeCount;
            for (int i = 0; i <= rangeCount; i++)
            {
                limits.Add(width*cut*i);
            }
        }
    }

    public Vector2 getRange(float playerX)
    {

        // Outside the map the range is unbounded. A point exactly on an inner limit goes to the
        // right range: 30 gives (30, 60).
        if(playerX < limits[0] || playerX >limits[limits.Count-1])
        {
            return new Vector2(float.MinValue, float.MaxValue);
        }
       
        for (int i = 1; i < limits.Count; i++)
        {
            if (playerX < limits[i]||i ==limits.Count-1)
            {
                return new Vector2(limits[i-1],limits[i]);
            
            }
        }
        return new Vector2(0,0);
    }
}
