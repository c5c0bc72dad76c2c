using System.Reflection;
using UnityEngine;

/// <summary>
/// Helpers on GameObjects: copying a component to another object, setting layers down a hierarchy,
/// and parenting.
/// </summary>
public static class GameObjectTools
{
	/// <summary>
	/// Adds a component of original's own type to destination and copies original's public fields
	/// into it; with copyEnabled a behaviour also takes original's enabled state.
	/// </summary>
	public static T CopyComponent<T>(Component original, GameObject destination, bool copyEnabled) where T : Component
	{
		System.Type type = original.GetType();
		Component copy = destination.AddComponent(type);
		foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			field.SetValue(copy, field.GetValue(original));
		}
		if (copyEnabled && copy is Behaviour && original is Behaviour)
		{
			((Behaviour)copy).enabled = ((Behaviour)original).enabled;
		}
		return copy as T;
	}

	/// <summary>Puts go and everything under it on layer.</summary>
	public static void SetLayers(GameObject go, int layer)
	{
		go.layer = layer;
		foreach (Transform child in go.transform)
		{
			SetLayers(child.gameObject, layer);
		}
	}

	/// <summary>Parents child under parent, keeping its world pose when worldPositionStays.</summary>
	public static void SetParent(GameObject child, GameObject parent, bool worldPositionStays)
	{
		child.transform.SetParent(parent == null ? null : parent.transform, worldPositionStays);
	}
}
