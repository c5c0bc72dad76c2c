/*
 * Tests of the config tables. XML text is parsed into loader objects through
 * XMLParser.ParserCommonXML, process() builds their lookups, and the getters are checked for hits,
 * misses and duplicate rows. Other tests write objects out with ScriptObject2XML and
 * ScriptObject2Lua and read the result back. One reads a config file from StreamingAssets through
 * a coroutine. Others step skill timelines and check the path and camera range helpers.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using KeraLua;
using UnityEngine;
using Xunit;

public class ConfigTableTests
{
    /// <summary>
    /// Two rows share id 101 and two goodsSubType rows share type 2, subtype 5. The test expects
    /// the first row of each to win and two errors to be logged.
    /// </summary>
    const string Goods = @"<data>
  <goods id='101' name='Sword' type='2' subtype='5' bind='1' can_sell='true' price='30'>
    <main_attr id='1' value='7'/><main_attr id='2' value='9'/>
  </goods>
  <goods id='101' name='Copy' type='2' subtype='5'/>
  <goods id='102' name='Shield' type='3' subtype='1' bind='0'/>
  <goodsSubType type='2' subtype='5' name='blade'/>
  <goodsSubType type='2' subtype='5' name='again'/>
</data>";

    [Fact]
    public void GoodsTableParsedAndLookedUp()
    {
        using (GameWorld world = new GameWorld())
        {
            GoodsBasicLoader loader = XMLParser.ParserCommonXML<GoodsBasicLoader>(Goods);
            loader.process();
            GoodsBasic sword = loader.GetGoodsBasic(101);
            Assert.Equal("Sword", sword.name);
            // bind='1' and can_sell='true' both read as true, so both a digit and a word are
            // accepted for booleans.
            Assert.True(sword.bind && sword.can_sell);
            Assert.Equal(new[] { 7, 9 }, new[] { sword.main_attr[0].value, sword.main_attr[1].value });
            // An element with no add_attr children yields an empty array, not null.
            Assert.Empty(sword.add_attr);
            Assert.False(loader.GetGoodsBasic(102).bind);
            Assert.Null(loader.GetGoodsBasic(103));
            Assert.Equal("blade", loader.GetGoodsType(2, 5).name);
            // The lookup is keyed on the ordered pair, so swapping type and subtype misses.
            Assert.Null(loader.GetGoodsType(5, 2));
            Assert.Equal(2, world.Errors.Count);
        }
    }

    [Fact]
    public void EquipAndHorseTablesAnswerTheirGetters()
    {
        EquipLoader equip = XMLParser.ParserCommonXML<EquipLoader>(
            "<data><fashion fashion_id='5' career='5' step='2'><active_material id='9' num='3'/></fashion><fashion fashion_id='5' step='8'/></data>");
        equip.process();
        FashionVo fashion = equip.GetFashionVo(5);
        Assert.Equal(2, fashion.step);
        Assert.Equal(3, fashion.active_material[0].num);
        Assert.True(fashion.isCareer(1) && fashion.isCareer(3) && !fashion.isCareer(2));
        Assert.Null(equip.GetFashionVo(6));

        HorseLoader horse = XMLParser.ParserCommonXML<HorseLoader>(
            "<data><HorseUpLevel Goods_id='11' Lv='4'/><HorsePosition ResId='12' PosX='1.5'/><Pet Id='13' Name='cat'/><Taste HorseId='14' ResId='r'/></data>");
        horse.process();
        // Each horse table is keyed by its own field (Goods_id, ResId, Id, HorseId). Id 11 exists
        // only in the level table, so the pet lookup misses.
        Assert.Equal(4, horse.GetHorseUpLevelVo(11).Lv);
        Assert.Equal(1.5f, horse.GetHorsePositionVo(12).PosX);
        Assert.Equal("cat", horse.GetHorsePetVo(13).Name);
        Assert.Equal("r", horse.GetHorseTasteVo(14).ResId);
        Assert.Null(horse.GetHorsePetVo(11));

        // The tables' decimal point reads the same under a culture with a decimal comma.
        System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
        // de-DE writes decimals with a comma. The finally restores the previous culture even if
        // the assertion fails, so other tests are unaffected.
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        try
        {
            horse = XMLParser.ParserCommonXML<HorseLoader>("<data><HorsePosition ResId='12' PosX='1.5'/></data>");
            // HorsePosition is read without process(), so parsing alone fills the array.
            Assert.Equal(1.5f, horse.HorsePosition[0].PosX);
        }
        finally
        {
            System.Globalization.CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void ObjectWrittenToXmlReadsBackEqual()
    {
        SkillActionVo vo = new SkillActionVo
        {
            id = 7, name = "a<b", loop = true, actionSpeed = 1.5f, breakType = ActionBreakType.StunBreak,
            collisionModel = new[] { new SkillTwoInt { id = 1, delayTime = 0.5f }, new SkillTwoInt { id = 2 } },
            durationCollision = new SkillTwoInt { id = 3, delayTime = 0.25f },
        };
        XmlDocument doc = ScriptObject2XML.ParserCommonXML(vo);
        SkillActionVo back = (SkillActionVo)XMLParser.ParserCommonXML(doc, "SkillActionVo");
        // Writing the read-back object again must give identical XML, which covers every field,
        // including those not asserted below.
        Assert.Equal(ScriptObject2XML.ParserCommonXML(back).OuterXml, doc.OuterXml);
        Assert.Equal("a<b", back.name);
        Assert.True(back.loop);
        Assert.Equal(ActionBreakType.StunBreak, back.breakType);
        Assert.Equal(0.5f, back.collisionModel[0].delayTime);
        Assert.Equal(3, back.durationCollision.id);
        // effectModel was never set and reads back as an empty array, not null.
        Assert.Empty(back.effectModel);
    }

    /// <summary>
    /// Fields of three shapes for the Lua writer: a string with a quote, a backslash and a newline,
    /// arrays of objects, and an int array.
    /// </summary>
    public class Dungeon
    {
        public string title;
        public TaskDungeonRewardConfig[] rewards;
        public GoodsNum[] items;
        public int[] ids;
    }

    [Fact]
    public void LuaTableWrittenFromObjectLoadsInLua()
    {
        Dungeon d = new Dungeon
        {
            title = "say \"hi\" C:\\dir\nnext",
            rewards = new[] { new TaskDungeonRewardConfig { level = 3, star = 2 } },
            items = new[] { new GoodsNum { id = 40, num = 1 }, new GoodsNum { id = 50, num = 6 } },
            ids = new[] { 4, 5 },
        };
        // The map keys the items array by each element's id, so cfg.items[50] is the element whose
        // id is 50.
        string lua = ScriptObject2Lua.ParserNormalLua(d, "cfg", new Dictionary<string, string> { { "items", "id" } });
        using (Lua state = new Lua())
        {
            // LoadString compiles the chunk, and PCall with no arguments and one result runs it.
            // The returned table is then stored as the global cfg.
            Assert.Equal(LuaStatus.OK, state.LoadString(lua));
            Assert.Equal(LuaStatus.OK, state.PCall(0, 1, 0));
            state.SetGlobal("cfg");
            // The rewards are read at key 32, which ParserNormalLua produces without an entry in
            // the map.
            Assert.Equal(LuaStatus.OK, state.LoadString("return cfg.title, cfg.rewards[32].star, cfg.items[50].num, cfg.ids[1] + cfg.ids[2]"));
            Assert.Equal(LuaStatus.OK, state.PCall(0, 4, 0));
            // Stack index -4 is the first of the four results and -1 the last; the ids sum to 4 +
            // 5 = 9.
            Assert.Equal("say \"hi\" C:\\dir\nnext", state.ToString(-4));
            Assert.Equal(2, state.ToInteger(-3));
            Assert.Equal(6, state.ToInteger(-2));
            Assert.Equal(9, state.ToInteger(-1));
        }
        // Without a key map array items are 1-based.
        string plain = ScriptObject2Lua.ParserCommonLua(d, "plain");
        // The plain writer numbers array elements from 1, as Lua sequences expect.
        Assert.Contains("[1] = {", plain);
        Assert.Contains("[2] = {", plain);
    }

    /// <summary>
    /// A MonoBehaviour that waits on download.Load as a nested coroutine and then sets done, so the
    /// test can poll for the end.
    /// </summary>
    class Host : MonoBehaviour
    {
        public ConfigDownload download;
        public bool done;
        public IEnumerator Run()
        {
            yield return StartCoroutine(download.Load());
            done = true;
        }
    }

    [Fact]
    public void ConfigDownloadReadsStreamingAssetsXmlThroughFrames()
    {
        using (GameWorld world = new GameWorld())
        {
            world.Write("StreamingAssets/Config/goods.xml", "<data><goods id='9' name='Gem'/></data>");
            Host host = new GameObject("host").AddComponent<Host>();
            // The path has no extension, yet the file written is goods.xml. The second argument
            // names the loader type the XML becomes.
            host.download = new ConfigDownload("Config/goods", "GoodsBasicLoader");
            host.StartCoroutine(host.Run());
            // The load must finish within the limit of 10 given to RunUntil.
            Assert.True(EngineLoop.RunUntil(() => host.done, 10));
            GoodsBasicLoader loader = (GoodsBasicLoader)host.download.config;
            loader.process();
            Assert.Equal("Gem", loader.GetGoodsBasic(9).name);
        }
    }

    [Fact]
    public void SkillXmlParsedAndTimelinesFireAtTheirDelays()
    {
        // MainModel 1001 lists action 3. The UpgradeModel rows are out of level order, with the
        // level-2 row of 1001 first.
        SkillLoader skills = (SkillLoader)DataSkillLoader.parse(
            "<data><MainModel id='1001' name='slash' skillType='0' range='2.5'><actionModel>3</actionModel><suitExtraChance key='4' value='60'/></MainModel>" +
            "<ActionModel id='3'><collisionModel id='20' delayTime='0.1'/><collisionModel id='21' delayTime='0.1'/><collisionModel id='22' delayTime='0.5'/>" +
            "<durationCollision id='30' delayTime='0.25'/></ActionModel><MainModel id='1002' name='kick'/>" +
            "<UpgradeModel id='1001' level='2' cd='8'/><UpgradeModel id='1002' level='1' cd='3'/><UpgradeModel id='1001' level='1' cd='5'/></data>");
        skills.process();
        SkillVo skill = skills.MainModel[0];
        // getCD finds the skill's upgrade row for a level: 5 for level 1, 8 for level 2, and 0
        // when no row exists.
        Assert.Equal(new[] { 5, 8, 0 }, new[] { skill.getCD(1), skill.getCD(2), skill.getCD(3) });
        // UpgradeModel[0] is the level-2 row of 1001, so rows are linked to skills by id and level
        // regardless of their order.
        Assert.Same(skills.UpgradeModel[0], skill.getLevelVo(2));
        Assert.Equal(new[] { 3, 0 }, new[] { skills.MainModel[1].getCD(1), skills.MainModel[1].getCD(2) });
        Assert.Same(skills.UpgradeModel[1], skills.MainModel[1].getLevelVo(1));
        Assert.Equal(1001, skill.VoId);
        Assert.Equal(2.5f, skill.attackRange);
        // createSuitExtraDic must run before getSuitExtraChance, and a key that is absent gives
        // -1.
        skill.createSuitExtraDic();
        Assert.Equal(60, skill.getSuitExtraChance(4));
        Assert.Equal(-1, skill.getSuitExtraChance(5));

        SkillActionVo action = skills.ActionModel[0];
        SkillTimeChecker checker = new SkillTimeChecker();
        checker.init(action.collisionModel);
        // Update adds elapsed time: 0.05 is before the first delay of 0.1, and 0.05 + 0.1 = 0.15
        // passes both 0.1 entries. Each getId then takes one due id, in order, until hasId is
        // false.
        Assert.False(checker.Update(0.05f));
        Assert.True(checker.Update(0.1f));
        List<int> fired = new List<int>();
        while (checker.hasId) fired.Add(checker.getId());
        Assert.Equal(new[] { 20, 21 }, fired);
        // After UpdateByPassTime(0.5) the 0.5 entry is due, and since it is the last one the
        // checker is over.
        Assert.True(checker.UpdateByPassTime(0.5f));
        Assert.Equal(22, checker.getId());
        Assert.True(checker.isOver);

        SkillTimeDurationChecker duration = new SkillTimeDurationChecker();
        duration.init(action.durationCollision);
        // The duration entry fires again after each 0.25 interval: 0.2 is short, 0.325 reaches
        // 0.25, and the next firing needs two more steps of 0.125.
        Assert.False(duration.Update(0.2f));
        Assert.True(duration.Update(0.125f));
        Assert.Equal(30, duration.getId());
        Assert.False(duration.Update(0.125f));
        Assert.True(duration.Update(0.125f));
    }

    [Fact]
    public void UrlAndCameraRangeAnswers()
    {
        // The folder follows the id: 100001 goes to Role, 312345 to Monster and 423456 to NPC.
        // Both string and int ids are accepted.
        Assert.Equal("Prefab/Act/Role/100001", UrlManager.getObjPathById("100001"));
        Assert.Equal("Prefab/Act/Monster/312345", UrlManager.getObjPathById(312345));
        Assert.Equal("Prefab/Act/NPC/423456", UrlManager.getObjPathById(423456));
        // CameraRange(90, 3) gives bands 30 wide: 30 falls in [30, 60], 90 in [60, 90], and -1
        // gives the unbounded range.
        CameraRange range = new CameraRange(90, 3);
        Assert.Equal(new Vector2(30, 60), range.getRange(30));
        Assert.Equal(new Vector2(60, 90), range.getRange(90));
        Assert.Equal(new Vector2(float.MinValue, float.MaxValue), range.getRange(-1));
    }
}
