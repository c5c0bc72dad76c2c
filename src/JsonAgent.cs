using System;
using SimpleJSON;

/// <summary>
/// JSON helpers for Lua scripts (through JsonAgentWrap): parse text into a JSONNode, read children,
/// values and counts from it, and build a JSON object key by key to send as text.
/// </summary>
public class JsonAgent
{
    /// <summary>Parses JSON text; malformed text throws, which the wrap turns into a Lua error.</summary>
    public static JSONNode Parse(string json)
    {
        return JSONNode.Parse(json);
    }

    /// <summary>The child at index (of an array, or of an object in key order); null when there is none.</summary>
    public static JSONNode Node(JSONNode node, int index)
    {
        if (node == null)
        {
            return null;
        }
        JSONNode child = node[index];
        return child == null ? null : child;
    }

    /// <summary>The child under key; null when there is none, so Lua sees nil.</summary>
    public static JSONNode Node(JSONNode node, string key)
    {
        if (node == null)
        {
            return null;
        }
        JSONNode child = node[key];
        return child == null ? null : child;
    }

    /// <summary>The value under key as a string; "" when the node or the key is missing.</summary>
    public static string Value(JSONNode node, string key)
    {
        if (node == null)
        {
            return string.Empty;
        }
        return node[key].Value;
    }

    /// <summary>Number of children (entries of an object, items of an array); 0 for a scalar or null.</summary>
    public static int Count(JSONNode node)
    {
        return node == null ? 0 : node.Count;
    }

    /// <summary>A new empty JSON object.</summary>
    public static object CreateJsonClass()
    {
        return new JSONClass();
    }

    public static void WriteJsonClass(object jsonClass, string key, bool value)
    {
        AsClass(jsonClass)[key] = new JSONData(value);
    }

    public static void WriteJsonClass(object jsonClass, string key, int value)
    {
        AsClass(jsonClass)[key] = new JSONData(value);
    }

    public static void WriteJsonClass(object jsonClass, string key, string value)
    {
        AsClass(jsonClass)[key] = new JSONData(value);
    }

    /// <summary>The JSON text of a node made with CreateJsonClass (or any JSONNode); "" for null.</summary>
    public static string JsonClassToString(object jsonClass)
    {
        if (jsonClass == null)
        {
            return string.Empty;
        }
        JSONNode node = jsonClass as JSONNode;
        if (ReferenceEquals(node, null))
        {
            throw new ArgumentException("JsonClassToString expects a JSON node, got " + jsonClass.GetType().Name);
        }
        return node.ToString();
    }

    static JSONClass AsClass(object jsonClass)
    {
        JSONClass node = jsonClass as JSONClass;
        if (ReferenceEquals(node, null))
        {
            throw new ArgumentException("WriteJsonClass expects an object made by CreateJsonClass, got " + (jsonClass == null ? "nil" : jsonClass.GetType().Name));
        }
        return node;
    }
}
