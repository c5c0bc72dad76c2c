// Stand-in of the Unity engine: loading a level (Application.LoadLevelAsync). There are no scene
// files: a level is a name, and loading it clears the level before, as the engine does.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Runs the level loads on a hidden object kept across loads. A load takes two frames (progress
    /// 0, then 0.9); then the objects of the level before (root objects not kept by DontDestroyOnLoad)
    /// are destroyed, the operation is done and OnLevelWasLoaded(index) is sent to every active object.
    /// A level's index is its place in the order the levels were first loaded since the engine started.
    /// </summary>
    internal class LevelLoad : MonoBehaviour
    {
        static readonly List<string> s_levels = new List<string>();
        static LevelLoad s_host;

        internal static AsyncOperation Begin(string levelName)
        {
            if (s_host == null)
            {
                s_levels.Clear();
                GameObject go = new GameObject("LevelLoad");
                go.hideFlags = HideFlags.HideAndDontSave;
                DontDestroyOnLoad(go);
                s_host = go.AddComponent<LevelLoad>();
            }
            if (!s_levels.Contains(levelName)) s_levels.Add(levelName);
            AsyncOperation op = new AsyncOperation();
            s_host.StartCoroutine(Load(s_levels.IndexOf(levelName), op));
            return op;
        }

        static IEnumerator Load(int index, AsyncOperation op)
        {
            yield return null;
            op.progress = 0.9f;
            yield return null;
            foreach (GameObject g in s_live.OfType<GameObject>().Where(g => g.transform.parent == null && !g.m_keepOnLoad).ToArray()) DestroyImmediate(g);
            op.progress = 1f;
            op.isDone = true;
            EngineLoop.SendToAll("OnLevelWasLoaded", index);
        }
    }
}
