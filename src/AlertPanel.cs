/// <summary>
/// A message with one or two buttons and what each does. A plain view: it holds what it shows and
/// logs it.
/// </summary>
public class AlertPanel
{
    public bool visible;
    public string message = string.Empty;
    public string[] buttons = new string[0];
    public CallBack[] actions = new CallBack[0];

    public void show(string message, string button, CallBack action)
    {
        Show(message, new[] { button }, new[] { action });
    }

    public void show(string message, string okButton, string cancelButton, CallBack okAction, CallBack cancelAction)
    {
        Show(message, new[] { okButton, cancelButton }, new[] { okAction, cancelAction });
    }

    private void Show(string message, string[] buttons, CallBack[] actions)
    {
        visible = true;
        this.message = message;
        this.buttons = buttons;
        this.actions = actions;
        Debuger.Log("AlertPanel: " + message + " [" + string.Join("|", buttons) + "]");
    }

    public void Destory()
    {
        visible = false;
    }
}
