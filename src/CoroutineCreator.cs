using UnityEngine;

/// <summary>
/// Runs coroutines for code that is not a MonoBehaviour itself.
/// </summary>
public class CoroutineCreator : MonoBehaviour
{
}
