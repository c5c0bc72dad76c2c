using System.Collections.Generic;
using System.Text;

/// <summary>
/// One Lua table being written by ScriptObject2Lua: "name = { content..., sub tables... }". content
/// holds "key=value" entries or bare values; classArr marks an array of objects, one entry a line.
/// </summary>
public class SO2LuaConfig
{
    public string name;
    public List<string> content = new List<string>();
    public List<SO2LuaConfig> subList = new List<SO2LuaConfig>();
    public bool classArr;

    public SO2LuaConfig(string name)
    {
        this.name = name;
    }

    public string ToLuaString(string indent)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(name).Append(" = {");
        if (!classArr && subList.Count == 0)
        {
            sb.Append(string.Join(", ", content.ToArray()));
            return sb.Append("}").ToString();
        }
        sb.Append("\n");
        foreach (string item in content)
        {
            sb.Append(indent).Append(item).Append(",\n");
        }
        foreach (SO2LuaConfig sub in subList)
        {
            sb.Append(indent).Append(sub.ToLuaString(indent + "\t")).Append(",\n");
        }
        return sb.Append(indent.Substring(1)).Append("}").ToString();
    }
}
