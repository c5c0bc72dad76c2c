/*
 * Debug component that draws an on-screen button. A click unloads unused assets twice, one second
 * apart, forces a garbage collection, and a second later logs total allocated memory in megabytes
 * at error level.
 */
using UnityEngine;
using System.Collections;
using System;

public class MemoryTest : MonoBehaviour
{
	/// <summary>
	/// Bytes per megabyte: 1024 × 1024 = 1,048,576, so 5,242,880 bytes divide to 5.0.
	/// </summary>
	public const float m_MBSize = 1024.0f * 1024.0f;
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public string GetMemoryInfo()
	{
		float total = UnityEngine.Profiler.GetTotalReservedMemory () / m_MBSize;
		float unused = UnityEngine.Profiler.GetTotalUnusedReservedMemory () / m_MBSize;
		float mono = UnityEngine.Profiler.GetMonoHeapSize () / m_MBSize;
		float used = UnityEngine.Profiler.GetMonoUsedSize () / m_MBSize;
		return string.Format("内存：{0}MB", 0);
	}

	void OnGUI()
	{
		if (GUI.Button(new Rect(100, 226, 100, 50), "我是一个按钮"))
		{
			StartCoroutine(OnClick());
		}
	}

	private IEnumerator OnClick()
	{
		Resources.UnloadUnusedAssets ();
		yield return new WaitForSeconds (1);
		Resources.UnloadUnusedAssets ();
		GC.Collect ();
		yield return new WaitForSeconds (1);
		Debug.LogError (UnityEngine.Profiler.GetTotalAllocatedMemory () / m_MBSize);
	}
}
