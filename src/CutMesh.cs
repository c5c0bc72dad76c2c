/*
 * Value-type records for mesh cutting: CutMesh bundles a mesh, material, pose, source objects and
 * counts, and CutterMesh pairs a mesh with its centroid.
 */
using UnityEngine;

public struct CutMesh
{
	public Mesh mesh;
	public Material material;
	public Transform transform;
	public Transform parent;
	public Vector3 position;
	public Quaternion rotation;
	public Vector3 localScale;
	public GameObject original;
	public Vector3 centroid;
	public int vertices;
	public int fragments;
	public GameObject skinnedOriginal;
}

public struct CutterMesh
{
	public Mesh mesh;
	public Vector3 centroid;
}
