/// <summary>
/// The cache of the item builders, emptied on a scene change (SceneLoader) as the character caches
/// are. No item builder is part of this code, so nothing is cached in it yet.
/// </summary>
public class ItemBuilderManager : Singleton<ItemBuilderManager>
{
    public void Clear()
    {
    }
}
