/*
 * Builds objects from XML by reflection, reading the layout that ScriptObject2XML writes.
 * ParserCommonXML creates an instance of the named class and fills each public field. A per-type
 * callback handles the field if one is given; otherwise arrays come from all child elements named
 * after the field and nested objects from the first such child. Scalars come from an attribute,
 * from the first child's text, or from the element's own text for a field called value. Nested
 * objects recurse with the same callbacks, and ConvertType logs a failed conversion and returns
 * null.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using System.Reflection;
using System.Globalization;
using UnityEngine;
public class XMLParser
{

    //解析XML，转换为脚本对象
    //xmlContent 读取的XML字符串
    public static T ParserCommonXML<T>(string xmlContent) where T : class
    {
        XmlDocument _xmlDoc = new XmlDocument();
        // With no resolver, external DTDs and entities are not fetched.
        _xmlDoc.XmlResolver = null;
        _xmlDoc.LoadXml(xmlContent);
        XmlElement root = _xmlDoc.DocumentElement;
        return ParserCommonXML(root, typeof(T).FullName, null) as T;
    }
    public static object ParserCommonXML(XmlDocument xmlDoc, string className)
    {
        XmlElement root = xmlDoc.DocumentElement;
        return ParserCommonXML(root, className);
    }

    public static object ParserCommonXML(string xmlContent, string className)
    {
        XmlDocument _xmlDoc = new XmlDocument();
        _xmlDoc.XmlResolver = null;
        _xmlDoc.LoadXml(xmlContent);
        XmlElement root = _xmlDoc.DocumentElement;
        return ParserCommonXML(root, className);
    }

    //解析XML，转换为脚本对象
    //root 根节点
    //className 类名
    //callbackFunc 按字段类型自定义解析的回调
    public static object ParserCommonXML(XmlElement root, string className, Dictionary<Type, CallBack<object[]>> callbackFunc = null)
    {
        object obj = null;
        // The class is looked up first in the executing assembly, then by Type.GetType and in the
        // UnityEngine assembly. An unknown name gives a bare object with no fields, which the
        // generic overload's "as T" turns into null.
        obj = Assembly.GetExecutingAssembly().CreateInstance(className);

        if(obj == null)
        {
            if(CustomGetType(className) == null)
            {
                obj = new object();
            }
            else
            {
                obj = Activator.CreateInstance(CustomGetType(className));
            }
        }

        if(obj == null)
        {
            Debuger.LogWarning("找不到类：" + className);
            return null;
        }

        FieldInfo[] fields = obj.GetType().GetFields();
        foreach(FieldInfo field in fields)
        {
            if(callbackFunc != null && callbackFunc.ContainsKey(field.FieldType))
            {
                // The callback receives the field and the current element and does the reading
                // itself; the parser sets nothing for such fields.
                callbackFunc[field.FieldType](new object[] { field, root });
            }
            else if (field.FieldType.IsArray)
            {
                // Selects the direct children with the field's name; if there are none, the field
                // gets a zero-length array rather than null.
                XmlNodeList xmlNodes = root.SelectNodes(field.Name);
                string arrayType = field.FieldType.ToString().Replace("[]", string.Empty);
                Type itemType = CustomGetType(arrayType);
                Array array = Array.CreateInstance(itemType, xmlNodes.Count);
                System.Collections.IEnumerator enumerator = xmlNodes.GetEnumerator();
                int i = 0;
                if (itemType.IsArray || isClassOrStruct(itemType))
                {
                    while (enumerator.MoveNext())
                    {
                        XmlElement node = (XmlElement)enumerator.Current;
                        // Class-typed items recurse using the item type's full name and the same
                        // callbacks.
                        array.SetValue(ParserCommonXML(node, itemType.ToString(), callbackFunc), i++);
                    }
                }
                else
                {
                    while (enumerator.MoveNext())
                    {
                        XmlElement node = (XmlElement)enumerator.Current;
                        array.SetValue(ConvertType(node.InnerText, itemType), i++);
                    }
                }
                field.SetValue(obj, array);
            }

            else if (isClassOrStruct(field.FieldType))
            {
                // Only the first matching child is read; if there is none, the field keeps the
                // value the constructor gave it.
                XmlNodeList xmlNodeList = root.SelectNodes(field.Name);
                System.Collections.IEnumerator e1 = xmlNodeList.GetEnumerator();
                if (e1.MoveNext())
                {
                    XmlElement node = (XmlElement)e1.Current;
                    object value = ParserCommonXML(node, field.FieldType.ToString(), callbackFunc);
                    field.SetValue(obj, value);
                }
            }
            else if (root.HasAttribute(field.Name))
            {
                // An attribute wins over a child element with the same name.
                object value = ConvertType(root.GetAttribute(field.Name), field.FieldType);
                field.SetValue(obj, value);
            }
            else
            {
                XmlNodeList xmlNodeList = root.SelectNodes(field.Name);
                if (xmlNodeList != null && xmlNodeList.Count >= 1)
                {
                    XmlElement node = xmlNodeList.Item(0) as XmlElement;
                    object value = ConvertType(node.InnerText, field.FieldType);
                    field.SetValue(obj, value);
                }
                else
                {
                    // Applies only when the element holds plain text, with no child elements and
                    // no escaped characters, and the field is named value. For example, <item
                    // id="3">abc</item> sets id to 3 and value to abc.
                    if (!string.IsNullOrEmpty(root.InnerXml) && root.InnerXml != string.Empty && root.InnerXml == root.InnerText && field.Name.ToLower() == "value")
                    {
                        object value = ConvertType(root.InnerText, field.FieldType);
                        field.SetValue(obj, value);
                    }
                }
            }
        }
        return obj;
    }

    private static object ConvertType(string value, Type sType)
    {
        try
        {
            if (sType == typeof(bool))
            {
                // Only "1" or "true" in any casing gives true; any other text gives false.
                return value == "1" || value.ToLower() == "true";
            }
            if (sType.IsEnum)
            {
                // Accepts either a member name or a number written as text.
                return Enum.Parse(sType, value);
            }
            // Numbers are parsed with the invariant culture, as the tables write them.
            return Convert.ChangeType(value, sType, CultureInfo.InvariantCulture);
        }
        catch (Exception e)
        {
            Debuger.LogError("XMLParser转换值失败：" + value + "," + sType + "\n" + e.Message);
            // The exception is caught here, so a single bad cell does not stop the whole parse.
            return null;
        }
    }

    private static bool isClassOrStruct(Type nodeType)
    {
        // Strings, enums, primitives, decimal and DateTime are scalars; all other structs and all
        // classes are read as nested elements.
        if ((nodeType.IsClass && nodeType.Name != "String") || (nodeType.IsValueType && !nodeType.IsEnum && !nodeType.IsPrimitive && nodeType != typeof(decimal) && nodeType != typeof(DateTime)))
            return true;
        else
            return false;
    }

    private static Type CustomGetType(string typeName)
    {
        // Type.GetType finds a type by full name in the calling assembly and mscorlib. Otherwise
        // the UnityEngine assembly is tried, which covers types such as Vector3.
        Type itemType = System.Type.GetType(typeName);

		if (itemType == null)
		{
			itemType = Assembly.GetAssembly(typeof(UnityEngine.Vector3)).GetType(typeName);
		}
        return itemType;
    }
}
