/// <summary>
/// A config reader that XMLManager opens, in Priority order, while its XML index is filled: Open
/// reads its files with XMLManager.GetXMLContent, Close drops what it read.
/// </summary>
public abstract class XMLBaseProcessor : System.IComparable<XMLBaseProcessor>
{
    public int Priority;

    public abstract void Open();

    public virtual void Close()
    {
    }

    public int CompareTo(XMLBaseProcessor other)
    {
        return Priority.CompareTo(other.Priority);
    }
}
