/// <summary>A voice message's text, written to a ByteBuffer as its own kind of string.</summary>
public class VoiceString
{
    public string value;

    public VoiceString(string value)
    {
        this.value = value;
    }
}
