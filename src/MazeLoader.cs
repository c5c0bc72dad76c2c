/// <summary>
/// Serializable maze task table. Each step row carries kill_num, coin, exp rows keyed by lv, and
/// goods with id, num and bind.
/// </summary>
[System.Serializable]
public class MazeLoader {
    public MazeTask[] taskList;
}
[System.Serializable]
public class MazeTask{
	public int step;
	public int kill_num;
	public MazeTaskExp[] exp;
	public int coin;
	public MazeGood[] goodList;
}
[System.Serializable]
public class MazeGood{
	public int id;
	public int num;
	public int bind;
}
[System.Serializable]
public class MazeTaskExp{
	public int lv;
	public int exp;
}
