/// <summary>
/// The loading view (progress of an update or of the resource loading). A plain view: it holds what
/// it shows and logs it.
/// </summary>
public class UpdatePanel
{
    public bool visible;
    public string tips = string.Empty;
    public string version = string.Empty;

    public int ProgressValue { get; private set; }

    public void InitView(bool show, string tips, string version)
    {
        visible = show;
        this.tips = tips;
        this.version = version;
        ProgressValue = 0;
        Debuger.Log("UpdatePanel: " + tips + " " + version);
    }

    public void setProgress(int value)
    {
        ProgressValue = value;
        Debuger.Log("UpdatePanel progress " + value);
    }

    public void Destory()
    {
        visible = false;
        Debuger.Log("UpdatePanel closed");
    }
}
