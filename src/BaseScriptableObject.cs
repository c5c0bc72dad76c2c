using UnityEngine;

/// <summary>
/// Base of the game's data assets (MapInfoObject).
/// </summary>
public class BaseScriptableObject : ScriptableObject
{
}
