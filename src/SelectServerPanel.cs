/// <summary>
/// The choice of server group (DevelopIndex) of a test build; choosing one calls tabChange with its
/// index. A plain view: it holds what it shows and logs it.
/// </summary>
public class SelectServerPanel
{
    public CallBack<int> tabChange;

    public SelectServerPanel()
    {
        Debuger.Log("SelectServerPanel: choose a server group");
    }

    /// <summary>The player picks the server group of that index.</summary>
    public void Select(int index)
    {
        Debuger.Log("SelectServerPanel: server group " + index);
        if (tabChange != null)
        {
            tabChange(index);
        }
    }
}
