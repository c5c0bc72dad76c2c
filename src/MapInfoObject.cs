using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;
#endif


public class MapInfoObject : BaseScriptableObject
{

	public int width;
	public int height;

}
