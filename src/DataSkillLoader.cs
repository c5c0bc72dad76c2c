/*
 * Turns skill XML text into a SkillLoader, and supplies the level comparison that
 * SkillLoader.process uses to sort upgrade rows. The private array parsers drop the first
 * character of their input and split the rest on commas.
 */
using System;
using System.Xml;

public class DataSkillLoader
{
    public DataSkillLoader ()
    {
    }
	/// <summary>
	/// Returns null for null or empty input; otherwise skips the first character and splits on
	/// commas, so "x4,5" gives "4" and "5".
	/// </summary>
	private string [] parseStrArr(string data){
		if(string.IsNullOrEmpty(data))
			return null;
		data = data.Substring(1,data.Length-1);
		string []subStrs = data.Split(',');
		return subStrs;
	}
	
	private int [] parseIntArr(string data){
		string []subStrs = parseStrArr(data);
		if(subStrs==null)
			return null;
		int[] subArr = new int[subStrs.Length];
		for(int i=0;i<subStrs.Length;i++){
			// int.Parse throws FormatException on any piece that isn't a plain integer.
			subArr[i] = int.Parse(subStrs[i]);
		}
		return subArr;
	}
	
	private float [] parseFloatArr(string data){
		string []subStrs = parseStrArr(data);
		if(subStrs==null)
			return null;
		float[] subArr = new float[subStrs.Length];
		for(int i=0;i<subStrs.Length;i++){
			// float.Parse follows the current culture's decimal separator.
			subArr[i] = float.Parse(subStrs[i]);
		}
		return subArr;
	}
	
	
    public static object parse(string xmlContent)
    {
		Debuger.Log("parseDataSkil");
		XmlDocument doc = new XmlDocument();
		// LoadXml throws XmlException on malformed text.
		doc.LoadXml(xmlContent);
		XmlElement rootElement = doc.DocumentElement;
		// The "as" cast yields null when the parser returns anything other than a SkillLoader.
		return XMLParser.ParserCommonXML(rootElement,typeof(SkillLoader).Name) as SkillLoader;
    }


	/// <summary>
	/// Orders rows ascending by level: -1, 0 or 1. List.Sort isn't stable, so rows with equal
	/// levels may change order.
	/// </summary>
	internal int SortLevelObj(SkillLevelVo level1,SkillLevelVo level2)
    {
		int result = 0;
		if(level1.level>level2.level){
			result = 1;
		}else if(level1.level<level2.level){
			result = -1;
		}
        return result;
    }
}
