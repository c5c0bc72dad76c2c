/*
 * Splits name rows into three lists of trimmed strings when process() runs. Any row may fill any
 * of boy, girl and before.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class NameConfig
{
    public string boy;
    public string girl;
    public string before;
}
[Serializable]
public class NameLoader
{
    public NameConfig[] name;
    public List<string> boyList;
    public List<string> girlList;
    public List<string> beforeList;
    /// <summary>
    /// Recreates all three lists on each call, so repeated calls don't duplicate entries. A null
    /// name array throws.
    /// </summary>
    public void process()
    {
        boyList = new List<string>();
        girlList = new List<string>();
        beforeList = new List<string>();
        for (int i = 0; i < name.Length; i++)
        {
            string boy = string.Empty;
            string girl = string.Empty;
            string before = string.Empty;
            if (name[i].boy != null)
            {
                boy = name[i].boy.Trim();
            }
            if (name[i].girl != null)
            {
                girl = name[i].girl.Trim();
            }
            if (name[i].before != null)
            {
                before = name[i].before.Trim();
            }
            // Null and whitespace-only cells end up empty and are skipped. A row {boy=" A ",
            // girl=null, before=" "} adds only "A" to boyList.
            if (boy != string.Empty)
            {
                boyList.Add(boy);
            }
            if (girl != string.Empty)
            {
                girlList.Add(girl);
            }
            if (before != string.Empty)
            {
                beforeList.Add(before);
            }
        }
    }
}
