/// <summary>What a ResourcePreLoader loads.</summary>
public enum ResourcePreLoaderType
{
    Effect,
}
