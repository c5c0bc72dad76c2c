using UnityEngine;

/// <summary>
/// One component of type T on a GameObject of its own that is kept across levels.
/// </summary>
public class SingletonManager<T> where T : MonoBehaviour
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject go = new GameObject(typeof(T).Name);
                Object.DontDestroyOnLoad(go);
                instance = go.AddComponent<T>();
            }
            return instance;
        }
    }
}
