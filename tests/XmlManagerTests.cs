/*
 * Covers the XML configuration layer. XMLManager.Create opens the registered processors over files
 * under Resources/Config and fills the main table and dictionary loaders; Destroy closes them. Its
 * list parsers split strings by ';' and ','. XMLParser maps XML attributes or child text onto
 * fields of a class named by string. ProbeProcessor records the order in which Open runs and which
 * folder each table name resolved to.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using Xunit;

public class XmlManagerTests
{
    class ProbeProcessor : XMLBaseProcessor
    {
        /// <summary>
        /// Static, so it collects the Open calls of every probe in order.
        /// </summary>
        public static readonly List<string> Log = new List<string>();
        public string Table;
        public string FoundRoot;
        public int Closed;

        public override void Open()
        {
            XmlDocument doc = XMLManager.GetXMLContent(Table);
            // The 'from' attribute tells which folder supplied the document.
            FoundRoot = doc == null ? null : doc.DocumentElement.GetAttribute("from");
            Log.Add(Table);
        }

        public override void Close()
        {
            Closed++;
        }
    }

    [Fact]
    public void CreateOpensProcessorsInPriorityOrderOverTheIndex()
    {
        using (GameWorld world = new GameWorld())
        {
            // Main has two rows with id 1; the lookup below answers 5, from the first row.
            world.Write("Resources/Config/LDB/Main.xml", "<data from='ldb'><row id='1' speed='5'/><row id='1' speed='6'/></data>");
            world.Write("Resources/Config/LDB/Goods.xml", "<data from='ldb'><row id='3' name='gem'/></data>");
            world.Write("Resources/Config/Action/goods.xml", "<data from='action'/>");
            world.Write("Resources/Config/Action/Skill.xml", "<data from='action'/>");

            ProbeProcessor late = XMLManager.CreateInstance<ProbeProcessor>();
            late.Priority = 9;
            late.Table = "SKILL";
            ProbeProcessor early = XMLManager.CreateInstance<ProbeProcessor>();
            early.Priority = 1;
            early.Table = "goods";
            // The dictionary loader is registered for the Goods table with 2 as its second
            // argument.
            XMLDictoryLoader goods = XMLManager.CreateDicLoader("Goods", 2);

            XMLManager.Create();

            // Priority 1 opens before priority 9 whatever the creation order. Table names match
            // files without regard to case, and the LDB copy of goods is taken over the Action
            // one.
            Assert.Equal(new[] { "goods", "SKILL" }, ProbeProcessor.Log.ToArray());
            Assert.Equal("ldb", early.FoundRoot);
            Assert.Equal("action", late.FoundRoot);
            Assert.Equal("5", XMLManager.FindMainTableProperty(1, "speed"));
            Assert.Null(XMLManager.FindMainTableProperty(2, "speed"));
            Assert.Equal("gem", goods.FindPropertyValue(3, "name"));
            // Main is answered through FindMainTableProperty, not as raw content.
            Assert.Null(XMLManager.GetXMLContent("Main"));
            Assert.Equal(XMLManager.STATUS_CREATED, XMLManager.getStatus());

            XMLManager.Destroy();
            // A second Destroy does not close the processors again.
            XMLManager.Destroy();
            Assert.Equal(1, early.Closed);
            Assert.Equal(XMLManager.STATUS_DESTROY, XMLManager.getStatus());
        }
    }

    [Fact]
    public void ListParsersDropBadNumbersAndKeepEmptyEntries()
    {
        using (GameWorld world = new GameWorld())
        {
            List<int> ints = new List<int>();
            XMLManager._ParseIntArray(ints, "5;;x");
            // An empty entry becomes 0 and "x" is dropped with a logged error.
            Assert.Equal(new[] { 5, 0 }, ints.ToArray());

            List<List<int>> pairs = new List<List<int>>();
            XMLManager._ParseIntDoubleArray(pairs, "1,,3;4,y");
            Assert.Equal(new[] { 1, 0, 3 }, pairs[0].ToArray());
            // "1,,3;4,y" gives [1,0,3] and [4]; "x" and "y" account for the two errors.
            Assert.Equal(new[] { 4 }, pairs[1].ToArray());
            Assert.Equal(2, world.Errors.Count);

            List<string> strings = new List<string>();
            XMLManager._ParseStringArray(strings, "a;;b");
            // String lists keep empty entries.
            Assert.Equal(new[] { "a", "", "b" }, strings.ToArray());
            List<List<string>> stringPairs = new List<List<string>>();
            XMLManager._ParseStringDoubleArray(stringPairs, "a,;b");
            Assert.Equal(new[] { "a", "" }, stringPairs[0].ToArray());

            XMLManager._ParseIntArray(ints, "");
            XMLManager._ParseIntDoubleArray(pairs, null);
            XMLManager._ParseStringArray(strings, null);
            XMLManager._ParseStringDoubleArray(stringPairs, "");
            // Empty or null input adds no entries to any of the lists.
            Assert.Equal(2, ints.Count);
            Assert.Equal(2, pairs.Count);
            Assert.Equal(3, strings.Count);
            Assert.Equal(2, stringPairs.Count);
        }
    }

    [Fact]
    public void ParserLogsBadValuesAndAnswersUnknownClassesWithAPlainObject()
    {
        using (GameWorld world = new GameWorld())
        {
            GoodsBasic goods = (GoodsBasic)XMLParser.ParserCommonXML("<goods id='x1' name='n' bind='yes' level='4'/>", "GoodsBasic");
            // "x1" fails as a number, so id stays 0 and one error is logged; bind 'yes' reads as
            // false without a second error.
            Assert.Equal(0, goods.id);
            Assert.False(goods.bind);
            Assert.Equal(4, goods.level);
            Assert.Single(world.Errors);

            object unknown = XMLParser.ParserCommonXML("<x id='1'/>", "NoSuchClass");
            // An unknown class name gives a plain object instead of null.
            Assert.Equal(typeof(object), unknown.GetType());

            GoodsNum leaf = (GoodsNum)XMLParser.ParserCommonXML("<n><id>3</id><num>8</num></n>", "GoodsNum");
            // Values can also come from the text of child elements.
            Assert.Equal(3, leaf.id);
            Assert.Equal(8, leaf.num);

            // A class inside a namespace resolves by its full name.
            Assert.NotNull(XMLParser.ParserCommonXML<AnimationCurve>("<curve/>"));
            // decimal and DateTime are read as values, from an attribute or a child's text.
            (decimal, System.DateTime) row = ((decimal, System.DateTime))XMLParser.ParserCommonXML(
                "<row Item1='2.5'><Item2>2020-01-02</Item2></row>", "System.ValueTuple`2[System.Decimal,System.DateTime]");
            Assert.Equal(2.5m, row.Item1);
            Assert.Equal(new System.DateTime(2020, 1, 2), row.Item2);
        }
    }
}
