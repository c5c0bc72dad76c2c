/// <summary>
/// Holds land-war tables for lands, shop and exits; each land row lists other land ids and its
/// rewards as FusionMaterial id/count pairs.
/// </summary>
[System.Serializable]
public class LandWarLoader 
{
	public LandWarVo[] Lands;     
	public LandWarShopVo[] Shop;
	public LandWarExitVo[] Exit;    
}

[System.Serializable]
public class LandWarVo
{
	public int id;
	public int lev;
	public string name;
	public int[] other_ids;
	public FusionMaterial[] reward;
}
