/*
 * Writes an object's public instance fields into an XmlDocument by reflection, under a root
 * element named data. Scalars become attributes, nested objects become child elements, and arrays
 * become one child element per item, named after the field; this is the layout XMLParser reads
 * back. ParserCommonXML stores the new document in a static field, which ParserCommonObj uses to
 * create elements. ParserCommonObj therefore works only after ParserCommonXML has set that field.
 */
using System;
using System.Xml;
using System.Linq;
using System.Reflection;
using System.Globalization;

/// 通过反射读取结构的字段信息转成XML读取代码
public class ScriptObject2XML
{
	private static XmlDocument _xmlDoc;
	
	public static XmlDocument ParserCommonXML(object obj)
	{
		XmlDocument _xmlDoc = new XmlDocument();
		ScriptObject2XML._xmlDoc = _xmlDoc;
		_xmlDoc.AppendChild(_xmlDoc.CreateXmlDeclaration("1.0","utf-8","yes"));		
		XmlElement root = _xmlDoc.CreateElement("data");
		_xmlDoc.AppendChild(root);		
		ParserCommonObj(root, obj);
		return _xmlDoc;
	}
	
	//将对象转换为XML
	//root 根节点
	//obj  要转换的对象
	public static void ParserCommonObj(XmlElement root, object obj)
	{
		if (obj == null)
			return;
		FieldInfo[] fields = obj.GetType().GetFields();
		foreach (FieldInfo field in fields)
		{
			if (field.IsStatic || field.Attributes.ToString().ToLower().Contains("const"))
				continue;

			if (field.FieldType.IsGenericType)
				continue;

			if (field.FieldType.IsArray)
			{
				Array array = (Array)field.GetValue(obj);
				// A null array writes nothing, and neither does an empty one, so XMLParser reads
				// both back as a zero-length array.
				if (array == null)
					continue;
				XmlElement subRoot;
				string arrayType = field.FieldType.ToString().Replace("[]", string.Empty);
				Type itemType = Type.GetType(arrayType);
			    if (itemType == null)
			    {
			        itemType = Assembly.GetAssembly(typeof (UnityEngine.Vector3)).GetType(field.FieldType.ToString().Replace("[]",
			            string.Empty));
			    }
				int i = 0;
				if (itemType.IsArray || isClassOrStruct(itemType))
				{
					for (i = 0; i < array.Length; i++)
					{
						subRoot = _xmlDoc.CreateElement(field.Name);
						root.AppendChild(subRoot);
						ParserCommonObj(subRoot, array.GetValue(i));
					}
				}
				else
				{
					for (i = 0; i < array.Length; i++)
					{
						subRoot = _xmlDoc.CreateElement(field.Name);
						root.AppendChild(subRoot);
						// Plain items carry their value as element text, e.g. int[] ids {4,5}
						// gives <ids>4</ids><ids>5</ids>.
						subRoot.InnerText = ConvertType(array.GetValue(i));
					}	
				}
			}
			
			else if (isClassOrStruct(field.FieldType))
			{
				XmlElement subRoot = _xmlDoc.CreateElement(field.Name);
				root.AppendChild(subRoot);
				ParserCommonObj(subRoot, field.GetValue(obj));
			}	
			else
			{
				// Scalars are written as attributes of the current element.
				root.SetAttribute(field.Name, ConvertType(field.GetValue(obj)));
			}
		}
	}
	
	private static string ConvertType(object value)
	{
		if (value == null)
		{
		    // Null becomes an empty string, so the attribute is still written.
		    return string.Empty;
		}
		if (value.GetType() == typeof (bool))
		{
			return (bool)value ? "1" : "0";
		}
		if (value.GetType().IsEnum)
		{
		    return ((int) value).ToString();
		}
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}
	
	private static object ConvertType(string value, Type sType)
	{
		if (sType == typeof (bool))
		{
		    return value == "1" || value.ToLower() == "true";
		}
		if (sType.IsEnum)
		{
		    return Enum.Parse(sType, value);
		}
		return Convert.ChangeType(value, sType, CultureInfo.InvariantCulture);
	}
	
	private static bool isClassOrStruct(Type nodeType)
	{
		// Unlike the Lua writer, this treats DateTime as a scalar.
		if ((nodeType.IsClass && nodeType.Name != "String") || (nodeType.IsValueType && !nodeType.IsEnum && !nodeType.IsPrimitive && nodeType != typeof(decimal) && nodeType != typeof(DateTime))) 
			return true;
		else
			return false;
	}
}
