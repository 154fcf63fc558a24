/*
 * Checks the shipped config tables: a battle row by id, a configurable constant, and strings by
 * key, with an unknown id giving null and an unknown key giving back the passed default.
 */
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;
using Xunit;

public class LogicDataTests
{
    [Fact]
    public void ShippedTablesAnswerRowsConstantsAndStrings()
    {
        var loader = LogicDataHelper.ConfigDataLoader;
        Assert.Equal(new[] { 1, 2 }, loader.GetBattleInfo(1).WaveIdList);
        Assert.Null(loader.GetBattleInfo(-1));
        Assert.Equal(120, loader.GetConfigableConst(ConfigableConstId.ConfigableConstId_GuildInstanceFightTime).Value);
        Assert.Equal("Needs guild level {0}", loader.GetStringTableInfo("GuildPveNeedGuildLevel", "").Value);
        Assert.Equal("Lv {0}", loader.GetStringTableInfo("NoSuchKey", "Lv {0}").Value);
    }
}
