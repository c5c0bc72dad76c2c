/*
 * Serializable small map rows: map name, widths, center point and resource id.
 */
using System;

[Serializable]
public class SmallMapConfig
{
    public string map;
	public float width;
	public float mapWidth;
	public float centerX;
	public float centerY;
    public int resId;
}
[Serializable]
public class SmallMapLoader {
    public SmallMapConfig[] map;
}
