/*
 * Coroutine that loads one configuration into config. By default it reads path.xml from the
 * Android package assets through WWW and parses it with XMLParser for className. Otherwise it
 * loads the resource named path plus "Asset".
 */
using System.Collections;
using UnityEngine;

public class ConfigDownload
{
	public string xmlStr;
	public string path;
	public object config;
	public string className;

	public bool isForceXml = true;
	public ConfigDownload(string path, string className)
	{
		this.path = path;
		this.className = className;
	}

	public IEnumerator Load()
	{
		if(isForceXml)
		{
			string url = "jar:file://" + Application.dataPath + "!/assets/" + path + ".xml";
			Debuger.Log("loadXml:" + url);
			WWW w = new WWW(url);
			yield return w;
			string xmlStr = w.text;
			Debuger.Log(">>>>>>>>>>>>>>>>xml length" + xmlStr.Length + "<<<<<<<<<<<<<<<<<");
			try
			{
				config = XMLParser.ParserCommonXML(xmlStr, className);
			} catch (System.Exception ex)
			{
				// On a parse error config keeps its previous value.
				Debuger.LogError("Log XML error:" + path + "\n" + ex.Message);
			}
		}
		else
		{
			Debuger.Log("Log XML Object:" + path + "Asset");
			config = Resources.Load(path + "Asset");
		}
		
		yield return null;
	}

}
