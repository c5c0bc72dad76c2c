/*
 * Holds marriage task rows and, once process() has run, looks them up by taskId through a private
 * dictionary.
 */
using System.Collections.Generic;

[System.Serializable()]
public class MarryTaskLoader
{
    public MarryTaskConfigVo[] data_marrytask;
    private Dictionary<int, MarryTaskConfigVo> dic = new Dictionary<int, MarryTaskConfigVo>();
    /// <summary>
    /// Dictionary.Add throws ArgumentException on a repeated taskId, and a second call throws
    /// because it re-adds the same keys.
    /// </summary>
    public void process()
    {
        foreach (MarryTaskConfigVo vo in data_marrytask)
        {
            dic.Add(vo.taskId, vo);
        }
    }
    public MarryTaskConfigVo getTask(int id)
    {
        // Returns null for an unknown id, including when process() hasn't run.
        if (dic != null && dic.ContainsKey(id))
        {
            return dic[id];
        }
        return null;
    }
}

[System.Serializable()]
public class MarryTaskConfigVo
{
    public int type;
	public int taskId;
	public int lv;
	public int monId;
	public int monLimit;
	public int dunId;
	public string title;
	public int man_npcId;
	public TaskDialogItemConfig[] man_dialog;
	public int women_npcId;
	public TaskDialogItemConfig[] women_dialog;
}
