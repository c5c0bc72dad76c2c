/*
 * Turns an object's public instance fields into Lua table source by reflection. ParserCommonObj
 * walks the fields recursively and builds a tree of SO2LuaConfig nodes. Scalars become name=value
 * lines, nested objects become child nodes, and arrays become child nodes holding keyed entries or
 * plain values. ParserNormalLua and ParserCommonLua then render that tree with a tab indent.
 * ConvertType turns each value into Lua literal text, and fields of generic type are left out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Globalization;

/// 通过反射读取结构的字段信息转成Lua代码
public class ScriptObject2Lua
{
    /// <summary>
    /// Maps an array field's name to the element field whose value becomes each element's key. It
    /// is set only for the length of a ParserNormalLua call, so the recursion can read it without
    /// having it passed along.
    /// </summary>
    private static Dictionary<string, string> s_keyDic = null;

    public static string ParserCommonLua(object obj, string tableName)
    {
        SO2LuaConfig root = new SO2LuaConfig(tableName);
        ParserCommonObj(root, obj);
        // The tree is rendered twice: once for the log and once for the return value.
        UnityEngine.Debug.Log(root.ToLuaString("\t"));
        return root.ToLuaString("\t");
    }

    //传入类似keyDic = { "TaskDungeonConfig":"level" }。
    //key是数组字段的名字；value是数组元素里的哪个变量的值作为table的key。默认是序号。
    public static string ParserNormalLua(object obj, string tableName, Dictionary<string, string> keyDic = null)
    {
        s_keyDic = keyDic;
        // The name is declared local and the text ends with return plus the name, so running the
        // chunk yields the table.
        SO2LuaConfig root = new SO2LuaConfig("local " + tableName);
        ParserCommonObj(root, obj);
        // Cleared so that later calls key array elements by position.
        s_keyDic = null;
        return root.ToLuaString("\t") + "\nreturn " + tableName;
    }

    public static string GetLuaConfigHead(string sceneId)
    {
        // The "or {}" form keeps the Config and Config.Scene tables if they already exist.
        return "Config = Config or {}\r\nConfig.Scene = Config.Scene or {}";
    }

    //解析对象，转换为Lua table
    public static void ParserCommonObj(SO2LuaConfig root, object obj)
    {
        if (obj == null)
            return;

        FieldInfo[] fields = obj.GetType().GetFields();
        foreach (FieldInfo field in fields)
        {
            // GetFields() returns public fields, both static and instance; the static ones are
            // skipped here.
            if (field.IsStatic || field.Attributes.ToString().ToLower().Contains("const"))
                continue;

            // Fields of generic types such as List<T> are not written at all.
            if (field.FieldType.IsGenericType)
                continue;

            if (field.FieldType.IsArray)
            {
                Array array = (Array)field.GetValue(obj);
                // The child node is added before the null check, so a null array still gives an
                // empty table.
                SO2LuaConfig subRoot = new SO2LuaConfig(field.Name);
                root.subList.Add(subRoot);
                if (array == null)
                    continue;
                string arrayType = field.FieldType.ToString().Replace("[]", string.Empty);
                // The element type is looked up by name with "[]" removed, first through
                // Type.GetType and then in the UnityEngine assembly.
                Type itemType = Type.GetType(arrayType);
                if (itemType == null)
                {
                    itemType = Assembly.GetAssembly(typeof(UnityEngine.Vector3)).GetType(field.FieldType.ToString().Replace("[]", string.Empty));
                }
                int i = 0;
                if (itemType.IsArray || isClassOrStruct(itemType))
                {
                    subRoot.classArr = true;
                    bool ifSpc = false;
                    string spcKey = string.Empty;
                    // Each element is keyed by its position counted from 1, or, when s_keyDic
                    // names this field, by the converted value of that element's field. For
                    // example, {"rewards":"level"} with level 3 gives [3]. A string key keeps its
                    // quotes.
                    for (i = 0; i < array.Length; i++)
                    {
                        ifSpc = false;
                        if (s_keyDic != null && s_keyDic.ContainsKey(field.Name))
                        {
                            string searchKey = s_keyDic[field.Name];
                            foreach (FieldInfo itemInfo in array.GetValue(i).GetType().GetFields())
                            {
                                if (itemInfo.Name == searchKey)
                                {
                                    ifSpc = true;
                                    spcKey = ConvertType(itemInfo.GetValue(array.GetValue(i)), itemInfo.FieldType);
                                }
                            }
                        }
                        spcKey = ifSpc ? spcKey : (i + 1).ToString();
                        // TaskDungeonRewardConfig elements are keyed by level*10+star whatever
                        // s_keyDic says, e.g. level 2, star 3 gives [23].
                        if (array.Length > 0 && array.GetValue(i) is TaskDungeonRewardConfig)//PVE奖励等级
                        {
                            TaskDungeonRewardConfig reward = array.GetValue(i) as TaskDungeonRewardConfig;
                            spcKey = (reward.level * 10 + reward.star).ToString();
                        }
                        SO2LuaConfig subItemRoot = new SO2LuaConfig(string.Format("[{0}]", spcKey));
                        subRoot.subList.Add(subItemRoot);
                        ParserCommonObj(subItemRoot, array.GetValue(i));
                    }
                }
                else
                {
                    for (i = 0; i < array.Length; i++)
                    {
                        // Plain element values go in as bare list entries, without keys.
                        subRoot.content.Add(ConvertType(array.GetValue(i), itemType));
                    }
                }
            }

            else if (isClassOrStruct(field.FieldType))
            {
                SO2LuaConfig subRoot = new SO2LuaConfig(field.Name);
                root.subList.Add(subRoot);
                // A null nested value still gives an empty table, because ParserCommonObj returns
                // at once on null.
                ParserCommonObj(subRoot, field.GetValue(obj));
            }
            else
            {
                // For example, a float field hp holding 1.5 is written hp=1.5 whatever the current
                // culture is.
                string singeStr = string.Format("{0}={1}", field.Name, ConvertType(field.GetValue(obj), field.FieldType));
                root.content.Add(singeStr);
            }
        }
    }

    private static string ConvertType(object value, Type nodeType)
    {
        if (value == null)
        {
            // Null becomes an empty string literal for string fields and nil for every other type.
            return GetDefaultValue(nodeType);
        }
        if (value.GetType() == typeof(bool))
        {
            // Booleans are written as 1 and 0, not as true and false.
            return (bool)value ? "1" : "0";
        }
        if (value.GetType().IsEnum)
        {
            // Enums are written as their numeric value.
            return ((int)value).ToString();
        }
        if (value.GetType() == typeof(string))
        {
            // Backslashes, quotes and line breaks are escaped so the literal stays whole and on one line.
            return "\"" + value.ToString().Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n") + "\"";
        }
        else
        {
            // The invariant culture keeps decimal points as dots; newlines are escaped so the
            // value stays on one line.
            return Convert.ToString(value, CultureInfo.InvariantCulture).Replace("\n", "\\n");
        }
    }

    private static string GetDefaultValue(Type nodeType)
    {
        if (nodeType == typeof(string))
        {
            return "\"\"";
        }
        return "nil";
    }

    private static bool isClassOrStruct(Type nodeType)
    {
        // String and decimal count as scalars. Other non-enum, non-primitive structs such as
        // Vector3 are recursed into and become nested tables of their public fields.
        if ((nodeType.IsClass && nodeType.Name != "String") || (nodeType.IsValueType && !nodeType.IsEnum && !nodeType.IsPrimitive && nodeType != typeof(decimal)))
            return true;
        else
            return false;
    }
}
