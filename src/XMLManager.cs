/*
 * Keeps a static list of XML table processors and runs them over the game's XML files. Processors
 * join the list through CreateInstance or CreateDicLoader, and EngineXmlLoader joins when the
 * class is first used. Create indexes the TextAssets from the LDB and Action resource folders by
 * upper-case name, sorts the processors and calls Open on each. It then drops the index, so
 * GetXMLContent finds files only while those Open calls run. Destroy calls Close on each processor
 * after a Create, and the _Parse helpers split semicolon- and comma-separated cells into lists.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using UnityEngine;

public class XMLManager
{
    //服务器数据状态
    public const int STATUS_DESTROY = 0;
    public const int STATUS_CREATED = 1;


    //<XML名称，XML文件>
    private static Dictionary<string, TextAsset> xmlFileIndex;

    /// <summary>
    /// Declared before engineXmlLoader, so static initialisation creates this list before that
    /// field's initializer adds to it.
    /// </summary>
    private static List<XMLBaseProcessor> group = new List<XMLBaseProcessor>();

    /// <summary>
    /// Set to STATUS_CREATED at the end of Create and reset by Destroy; Destroy closes the
    /// processors only while it is CREATED.
    /// </summary>
    private static int s_status = STATUS_DESTROY;
    /// <summary>
    /// Registered during type initialisation, ahead of any Create, so it takes part in every
    /// Create; FindMainTableProperty reads through it.
    /// </summary>
    static EngineXmlLoader engineXmlLoader = XMLManager.CreateInstance<EngineXmlLoader>();

    public static T CreateInstance<T>() where T : XMLBaseProcessor
    {
        T processor = System.Activator.CreateInstance<T>();
        if (processor != null)
        {
            group.Add(processor);
            return processor;
        }
        return null;
    }

    public static XMLDictoryLoader CreateDicLoader(string XMLName, int priority = 0)
    {
        XMLDictoryLoader loader = new XMLDictoryLoader();
        if (loader == null)
        {
            return null;
        }
        // Priority and XmlName are set before the loader joins the list.
        loader.Priority = priority;
        loader.XmlName = XMLName;
        group.Add(loader);
        return loader;
    }

    public static void Create()
    {
        xmlFileIndex = new Dictionary<string, TextAsset>();
        UnityEngine.Object[] xmlFiles = Resources.LoadAll(UrlManager.GAME_XML_PATH, typeof(TextAsset));
     
        for (int i = 0; i < xmlFiles.Length; i++)
        {
            TextAsset textAsset = xmlFiles[i] as TextAsset;
            // Names are upper-cased, so matching ignores case. When two files share a name, the
            // first one loaded wins, and LDB files load before Action files.
            if (!xmlFileIndex.ContainsKey(textAsset.name.ToUpper()))
            {
                xmlFileIndex.Add(textAsset.name.ToUpper(), textAsset);
            }
        }

		UnityEngine.Object[] actionXmlFiles = Resources.LoadAll(UrlManager.GAME_XML_ACTION, typeof (TextAsset));
		for (int i = 0; i < actionXmlFiles.Length; i++)
		{
			TextAsset textAsset = actionXmlFiles[i] as TextAsset;
			if (!xmlFileIndex.ContainsKey(textAsset.name.ToUpper()))
			{ 
				xmlFileIndex.Add(textAsset.name.ToUpper(), textAsset); 
			}
		}



        // The list is sorted with the processors' default comparison before any Open runs, so that
        // comparison sets the order in which they load.
        group.Sort();
        int len = group.Count;
        for (int i = 0; i < len; i++)
        {
            group[i].Open();
        }

        if (xmlFileIndex != null && xmlFileIndex.Count > 0)
        {
            // From here on, GetXMLContent returns null for every name.
            xmlFileIndex.Clear();
        }
        xmlFileIndex = null;

        s_status = STATUS_CREATED;
    }
    /// <summary>
    /// 读取xml
    /// </summary>
    /// <param name="fileName">XML文件名称</param>
    /// <returns>XML文档</returns>
    public static XmlDocument GetXMLContent(string fileName)
    {
        if (!string.IsNullOrEmpty(fileName))
        {
            // Upper-cased to match the index keys, so "item" and "ITEM" find the same file.
            fileName = fileName.ToUpper();
        }

        if (fileName != null && xmlFileIndex != null && xmlFileIndex.ContainsKey(fileName))
        {
            TextAsset xmlTextAsset = xmlFileIndex[fileName];
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched. Each call parses the
            // text into a new document.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlTextAsset.text);
            return xmlDoc;
        }
        return null;
    }


    public static void Destroy()
    {
        if (s_status == STATUS_CREATED)
        {
            int len = group.Count;
            for (int i = 0; i < len; i++)
            {
                group[i].Close();
            }
        }
        s_status = STATUS_DESTROY;
    }

    public static int getStatus()
    {
        return s_status;
    }

    public static string FindMainTableProperty(int configId, string propertyName)
    {
        return engineXmlLoader.FindPropertyValue(configId, propertyName);
    }
    /// <summary>
    /// Splits rows on ';' and cells on ','; e.g. "1,2;3,,4" appends [1,2] and [3,0,4]. Empty cells
    /// become 0, cells that fail to parse are logged and left out, and a trailing ';' appends a row
    /// [0].
    /// </summary>
    public static void _ParseIntDoubleArray(List<List<int>> effects, string config)
    {
        if (string.IsNullOrEmpty(config))
        {
            return;
        }
        string[] datas = config.Split(';');
        for (int i = 0; i < datas.Length; i++)
        {
            List<int> subIndex = new List<int>();
            string data = datas[i];
            string[] indexArr = data.Split(',');
            for (int j = 0; j < indexArr.Length; j++)
            {
                string strIndex = indexArr[j];
                if (string.IsNullOrEmpty(strIndex))
                {
                    subIndex.Add(0);
                }
                else
                {
                    int intIndex = 0;
                    if (int.TryParse(strIndex, out intIndex))
                    {
                        subIndex.Add(intIndex);
                    }
                    else
                    {
                        Debuger.LogError("_ParseIntDoubleArray error:[" + config + "] index:[" + i + "," + j + "] config:" + strIndex);
                    }
                }
            }
            effects.Add(subIndex);
        }
    }

    /// <summary>
    /// For example, "a,b;c" appends [a,b] and [c]; empty cells stay as empty strings. A null or
    /// empty config appends nothing.
    /// </summary>
    public static void _ParseStringDoubleArray(List<List<string>> effects, string config)
    {
        if (!string.IsNullOrEmpty(config))
        {
            string[] datas = config.Split(';');
            for (int i = 0; i < datas.Length; i++)
            {
                List<string> subIndex = new List<string>();
                string data = datas[i];
                string[] indexArr = data.Split(',');
                subIndex.AddRange(indexArr);

                effects.Add(subIndex);
            }
        }
    }
    /// <summary>
    /// For example, "a;;b" appends a, an empty string and b.
    /// </summary>
    public static void _ParseStringArray(List<string> effects, string config)
    {
        if (!string.IsNullOrEmpty(config))
        {
            string[] datas = config.Split(';');
            for (int i = 0; i < datas.Length; i++)
            {
                effects.Add(datas[i]);
            }
        }
    }
    /// <summary>
    /// For example, "5;;x" appends 5 and 0 and logs an error for x.
    /// </summary>
    public static void _ParseIntArray(List<int> effects, string config)
    {
        if (!string.IsNullOrEmpty(config))
        {
            string[] datas = config.Split(';');
            for (int i = 0; i < datas.Length; i++)
            {
                string data = datas[i];
                int index = 0;
                if (string.IsNullOrEmpty(data))
                {
                    effects.Add(index);
                }
                else
                {                    
                    if (int.TryParse(data, out index))
                    {
                        effects.Add(index);
                    }
                    else
                    {
                        Debuger.LogError("_ParseIntArray error:[" + config + "] index:[" + i + "] value:" + datas[i]);
                    }                    
                }                
            }
        }
    }
}
