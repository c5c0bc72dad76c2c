using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Static helpers the Lua scripts reach through SystemAgentWrap: event ids, hashing, time and ping,
/// the screen, and walking or changing GameObject hierarchies.
/// </summary>
public class SystemAgent
{
    /// <summary>The colour setEnableColor gives an object that is enabled.</summary>
    public static Color color1 = new Color(1f, 1f, 1f, 1f);

    /// <summary>The colour setEnableColor gives an object that is disabled (greyed out).</summary>
    public static Color color2 = new Color(0.5f, 0.5f, 0.5f, 1f);

    // Real time (seconds since start) at the last addPingLastTime, below zero before the first.
    private static float pingLastTime = -1f;

    /// <summary>The id of the event of that name in EventName; -1 for an unknown name.</summary>
    public static int GetEventName(string name)
    {
        FieldInfo field = string.IsNullOrEmpty(name) ? null : typeof(EventName).GetField(name, BindingFlags.Public | BindingFlags.Static);
        if (field == null)
        {
            Debuger.LogError("GetEventName: no event " + name);
            return -1;
        }
        return (int)field.GetValue(null);
    }

    /// <summary>The MD5 of the UTF-8 bytes of text as lower-case hex, as Launch signs its requests.</summary>
    public static string UserMd5(string text)
    {
        return Launch.UserMd5(text);
    }

    /// <summary>The time now in whole seconds since 1970-01-01 UTC, as the server counts it.</summary>
    public static int nowTime()
    {
        return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    /// <summary>Milliseconds since the last addPingLastTime (the ping sent then): 0 before any.</summary>
    public static int getFpsPingValue()
    {
        if (pingLastTime < 0f)
        {
            return 0;
        }
        return (int)((Time.realtimeSinceStartup - pingLastTime) * 1000f);
    }

    /// <summary>Notes the moment a ping is sent; getFpsPingValue measures from it.</summary>
    public static void addPingLastTime()
    {
        pingLastTime = Time.realtimeSinceStartup;
    }

    /// <summary>Plays a full-screen movie on Android; there is no movie player here, so it only logs.</summary>
    public static void PlayAndroidMoview(string name)
    {
        Debuger.Log("PlayAndroidMoview " + name + ": no movie player on this platform");
    }

    /// <summary>Takes the loading view down (Client's view of the start).</summary>
    public static void DestroyLoadingView()
    {
        Client.DestroyView();
    }

    /// <summary>A texture holding what the screen shows now, at the screen's size.</summary>
    public static Texture2D GetTextureData()
    {
        int width = Screen.width;
        int height = Screen.height;
        Texture2D texture = new Texture2D(width, height, TextureFormat.RGB24, false);
        texture.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        texture.Apply();
        return texture;
    }

    /// <summary>
    /// Lowers the rendering resolution to the design size, widened or heightened to the display's
    /// aspect ratio, when the display is larger; a display no larger is left as it is.
    /// </summary>
    public static void setDesignContentScale(int designWidth, int designHeight)
    {
        Resolution display = Screen.currentResolution;
        if (designWidth <= 0 || designHeight <= 0 || display.width <= 0 || display.height <= 0)
        {
            return;
        }
        float displayAspect = (float)display.width / display.height;
        int width = designWidth;
        int height = designHeight;
        if ((float)designWidth / designHeight < displayAspect)
        {
            width = (int)Math.Round(designHeight * displayAspect);
        }
        else
        {
            height = (int)Math.Round(designWidth / displayAspect);
        }
        if (width < display.width)
        {
            Debuger.Log("setDesignContentScale " + display.width + "x" + display.height + " -> " + width + "x" + height);
            Screen.SetResolution(width, height, Screen.fullScreen);
        }
    }

    /// <summary>The display's resolution as (width, height).</summary>
    public static Vector2 screenResolution()
    {
        Resolution display = Screen.currentResolution;
        return new Vector2(display.width, display.height);
    }

    /// <summary>Puts child under parent (null parent: at the root); worldPositionStays keeps its world pose.</summary>
    public static void SetParent(GameObject child, GameObject parent, bool worldPositionStays)
    {
        if (child == null)
        {
            Debuger.LogWarning("SetParent: no child");
            return;
        }
        GameObjectTools.SetParent(child, parent, worldPositionStays);
    }

    /// <summary>Sets the active state of go and of every object below it.</summary>
    public static void SetActiveRecursively(GameObject go, bool state)
    {
        if (go == null)
        {
            return;
        }
        go.SetActive(state);
        for (int i = 0; i < go.transform.childCount; i++)
        {
            SetActiveRecursively(go.transform.GetChild(i).gameObject, state);
        }
    }

    /// <summary>Frees unused engine assets and collects the managed heap.</summary>
    public static void GCCollect()
    {
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }

    /// <summary>The first transform named name in current's hierarchy (current itself first, then depth first).</summary>
    public static Transform SearchHierarchyForTransform(Transform current, string name)
    {
        if (current == null)
        {
            return null;
        }
        if (current.name == name)
        {
            return current;
        }
        for (int i = 0; i < current.childCount; i++)
        {
            Transform found = SearchHierarchyForTransform(current.GetChild(i), name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    /// <summary>The first transform named name in go's hierarchy, go itself included.</summary>
    public static Transform SearchHierarchyForTransform(GameObject go, string name)
    {
        return go == null ? null : SearchHierarchyForTransform(go.transform, name);
    }

    /// <summary>
    /// Gives obj (a GameObject or a component of one) color1 when enabled, color2 when not: the main
    /// colour of each renderer's material and each widget's colour (any component with a Color
    /// property named color), on obj alone or, with includeChildren, on everything below it too.
    /// </summary>
    public static void setEnableColor(object obj, bool enabled, bool includeChildren)
    {
        GameObject go = obj as GameObject;
        if (go == null && obj is Component)
        {
            go = ((Component)obj).gameObject;
        }
        if (go == null)
        {
            Debuger.LogWarning("setEnableColor: not a GameObject or component: " + obj);
            return;
        }
        Color color = enabled ? color1 : color2;
        Component[] components = includeChildren ? go.GetComponentsInChildren(typeof(Component), true) : go.GetComponents(typeof(Component));
        foreach (Component component in components)
        {
            Renderer renderer = component as Renderer;
            if (renderer != null)
            {
                if (renderer.material != null)
                {
                    renderer.material.color = color;
                }
                continue;
            }
            PropertyInfo property = component.GetType().GetProperty("color", BindingFlags.Public | BindingFlags.Instance);
            if (property != null && property.PropertyType == typeof(Color) && property.CanWrite)
            {
                property.SetValue(component, color, null);
            }
        }
    }

    /// <summary>
    /// The child of go at childPath (a name or 'a/b' path, else the first of that name found below):
    /// its component of the type named typeName, or the child's GameObject when typeName is empty.
    /// Null when either is missing.
    /// </summary>
    public static UnityEngine.Object GetChild(GameObject go, string childPath, string typeName)
    {
        Transform child = FindChild(go, childPath);
        if (child == null)
        {
            Debuger.LogWarning("GetChild: " + childPath + " not found");
            return null;
        }
        if (string.IsNullOrEmpty(typeName) || typeName == "GameObject")
        {
            return child.gameObject;
        }
        Component component = child.GetComponent(typeName);
        if (component == null)
        {
            Debuger.LogWarning("GetChild: " + childPath + " has no " + typeName);
            return null;
        }
        return component;
    }

    /// <summary>True when go has a child at childPath (a name or 'a/b' path) or of that name further below.</summary>
    public static bool HasChild(GameObject go, string childPath)
    {
        return FindChild(go, childPath) != null;
    }

    /// <summary>The operating system's name and version (a Windows build shows it; here it is this machine's).</summary>
    public static string GetWindwosOsVersion()
    {
        string version = SystemInfo.operatingSystem;
        Debuger.Log("GetWindwosOsVersion " + version);
        return version;
    }

    /// <summary>Opens a file with its program on Windows; here it only logs the request.</summary>
    public static void OpenFile(string path)
    {
        Debuger.Log("OpenFile " + path + ": no program to open it with on this platform");
    }

    // A child below go (never go itself): by path first, then by name anywhere in the hierarchy.
    private static Transform FindChild(GameObject go, string childPath)
    {
        if (go == null || string.IsNullOrEmpty(childPath))
        {
            return null;
        }
        Transform child = go.transform.Find(childPath);
        if (child != null)
        {
            return child;
        }
        for (int i = 0; i < go.transform.childCount; i++)
        {
            Transform found = SearchHierarchyForTransform(go.transform.GetChild(i), childPath);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }
}
