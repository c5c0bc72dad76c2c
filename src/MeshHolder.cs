/*
 * Serializable asset storing one object reference together with an array of strings.
 */
using UnityEngine;

public class MeshHolder : ScriptableObject
{
    public UnityEngine.Object MeshContent;

    public string[] BoneContent;

    public MeshHolder()
    {
    }
}
