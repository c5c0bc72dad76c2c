/// <summary>Which level SceneLoader is loading: the empty one between scenes, or the scene itself.</summary>
public enum LevelType
{
    EmptyLevel,
    NewLevel,
}
