/*
 * Indexes teacher task rows by Type and tudi rows by Num in process(). getTask and getScoreByNum
 * then answer from those two dictionaries, so they find nothing until process() runs.
 */
using System.Collections.Generic;

[System.Serializable()]
public class MemtorConfigLoader
{
    public MemtorTaskVo[] data_teacher;
    public MemtorTudiVo[] data_tudi;
	
    private Dictionary<int, MemtorTaskVo> teacherDic = new Dictionary<int, MemtorTaskVo>();
    private Dictionary<int, MemtorTudiVo> tudiNumDic = new Dictionary<int, MemtorTudiVo>();
    /// <summary>
    /// For a repeated Type or Num the first row is kept and later rows are skipped, so duplicates
    /// never throw.
    /// </summary>
    public void process()
    {
        foreach (MemtorTaskVo vo in data_teacher)
        {
            if(!teacherDic.ContainsKey(vo.Type))
                teacherDic.Add(vo.Type, vo);
        }
		foreach (MemtorTudiVo vo in data_tudi)
        {
            if(!tudiNumDic.ContainsKey(vo.Num))
                tudiNumDic.Add(vo.Num, vo);
        }
    }
    /// <summary>
    /// Returns null when the type is absent.
    /// </summary>
    public MemtorTaskVo getTask(int type)
    {
        if (teacherDic.ContainsKey(type))
        {
            return teacherDic[type];
        }
        return null;
    }
	/// <summary>
	/// Returns the matching row's Teach value, or 0 for an unknown num. A row with Num=3 and
	/// Teach=20 makes getScoreByNum(3) return 20.
	/// </summary>
	public int getScoreByNum(int num)
	{
		   if (tudiNumDic.ContainsKey(num))
		   {
		       return tudiNumDic[num].Teach;
		   }
		   return 0;
	}
}

[System.Serializable]
public class MemtorTaskVo{
	public int Type;
	public string Introduce;
	public int NeedTimes;
}
[System.Serializable]
public class MemtorTudiVo{
	public int Teach;
	public int Num;
}
