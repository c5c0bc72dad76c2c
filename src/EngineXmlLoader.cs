/// <summary>
/// The main table (XML "Main"), which XMLManager registers first and asks in FindMainTableProperty.
/// </summary>
public class EngineXmlLoader : XMLDictoryLoader
{
    public const string MAIN_TABLE = "Main";

    public EngineXmlLoader()
    {
        XmlName = MAIN_TABLE;
    }
}
