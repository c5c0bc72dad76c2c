/*
 * Turns the loaded AI list and language rows into two lookup dictionaries in process(). It then
 * serves AI root nodes by int id and text by string id. Each root node has born, idle, fight and
 * dead AIXMLNode branches.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class NewAILoader
{
    public AILanguageNode[] language;
    public NewAIListNodeVo ailist;

    private Dictionary<int, NewAIRootNodeVo> aiNodeDic;

    public string AIType;
    private Dictionary<string, string> _lanDic;

    /// <summary>
    /// Must run before the lookups. Until then both dictionaries are null, and GetLanguage and
    /// GetAINodeVo throw NullReferenceException.
    /// </summary>
    public void process()
    {
        aiNodeDic = new Dictionary<int, NewAIRootNodeVo>();
        _lanDic = new Dictionary<string, string>();
        // Dictionary.Add throws on a repeated ai id, and a null ailist or ai array throws before
        // the language rows are read.
        for (int count = ailist.ai.Length, j = 0; j < count; j++)
        {
            NewAIRootNodeVo item = ailist.ai[j];
            aiNodeDic.Add(item.id, item);
        }
        // When language is absent the text dictionary stays empty, and every GetLanguage call
        // returns the fallback message.
        if (language != null)
        {
            for (int i = 0; i < language.Length; i++)
            {
                AILanguageNode node = language[i];
                // For a repeated language id the first row wins.
                if (_lanDic.ContainsKey(node.id)) { continue; }
                _lanDic.Add(node.id, node.value);
            }
        }
    }

    public string GetLanguage(string id)
    {
        string text = null;
        if (_lanDic.TryGetValue(id, out text)) return text;
        // A missing id returns a fixed message with the id appended, not null.
        return "ai找不到文字，id为:" + id;
    }

    public NewAIRootNodeVo GetAINodeVo(int aiId)
    {
        NewAIRootNodeVo retVo;
        if (aiNodeDic.TryGetValue(aiId, out retVo))
        {
            return retVo;
        }
        // Returns null for an unknown aiId.
        return null;
    }
}

[Serializable]
public class AILanguageNode
{
    public string id;
    public string value;
}


[Serializable]
public class NewAIListNodeVo
{
    public NewAIRootNodeVo[] ai;
}

[Serializable]
public class NewAIRootNodeVo
{
    public int id;
    public string name;
    public AIALL node;
}

[Serializable]
public class AIALL
{
    public AIXMLNode born;
    public AIXMLNode idle;
    public AIXMLNode fight;
    public AIXMLNode dead;
}
