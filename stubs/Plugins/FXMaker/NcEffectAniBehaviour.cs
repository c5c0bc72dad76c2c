// Stand-in of FXMaker: NcEffectAniBehaviour, the base of its animated effects, as a plain component.
using UnityEngine;

/// <summary>FXMaker's animated effect on an object with a renderer; it animates nothing here.</summary>
public class NcEffectAniBehaviour : MonoBehaviour
{
}
