/*
 * Round-trips protocol messages through protobuf-net to check that scalar, repeated and nested
 * fields come back as set, and checks the encoded bytes of two small requests.
 */
using System;
using System.IO;
using ProtoBuf;
using Quaterex.ProjectM.Protocol;
using Xunit;

public class ProtocolTests
{
    static byte[] Bytes<T>(T msg)
    {
        var ms = new MemoryStream();
        Serializer.Serialize(ms, msg);
        return ms.ToArray();
    }

    /// <summary>
    /// Deserializes from a fresh stream over the bytes, so nothing but the encoded form carries
    /// over.
    /// </summary>
    static T RoundTrip<T>(T msg) => Serializer.Deserialize<T>(new MemoryStream(Bytes(msg)));

    [Fact]
    public void GuildInfoAckCarriesBriefListDetailAndMembers()
    {
        var ack = new GuildInfoAck { GuildId = "g7", GuildInstanceRewardAviable = true, GITokenHandIn = 3 };
        ack.BriefList.Add(new ProGuildBriefInfo { GuildId = "g1", GuildName = "Sword", GuildLevel = 4, GuildFightPower = 12345,
            CEOName = "Li", CEOLevel = 30, GuildMemberCount = 18, GuildMemberMax = 20 });
        // The second entry sets an empty name and a negative member max and leaves the rest unset,
        // to check those edge values survive and unset ints come back 0.
        ack.BriefList.Add(new ProGuildBriefInfo { GuildId = "g2", GuildName = "", GuildMemberMax = -1 });
        ack.DetailInfo = new ProGuildDetailInfo { GuildId = "g7", Name = "Cloud", Level = 5, Exp = 350, MemberCount = 2,
            MemberMax = 25, TotalFightPower = 99000, TotalGIToken = 40, Notice = "Fight at nine" };
        ack.DetailInfo.MemberList.Add(new ProGuildMemberInfo { Name = "Wang", Title = 3 });
        // A member with nothing set: its Name comes back null, not empty, unlike the empty
        // GuildName set above.
        ack.DetailInfo.MemberList.Add(new ProGuildMemberInfo());

        var back = RoundTrip(ack);

        Assert.Equal("g7", back.GuildId);
        Assert.True(back.GuildInstanceRewardAviable);
        Assert.Equal(3, back.GITokenHandIn);
        Assert.Equal(2, back.BriefList.Count);
        var b = back.BriefList[0];
        Assert.Equal(("g1", "Sword", 4, 12345, "Li", 30, 18, 20),
            (b.GuildId, b.GuildName, b.GuildLevel, b.GuildFightPower, b.CEOName, b.CEOLevel, b.GuildMemberCount, b.GuildMemberMax));
        Assert.Equal(("g2", "", -1, 0), (back.BriefList[1].GuildId, back.BriefList[1].GuildName,
            back.BriefList[1].GuildMemberMax, back.BriefList[1].GuildLevel));
        var d = back.DetailInfo;
        Assert.Equal(("g7", "Cloud", 5, 350, 2, 25, 99000, 40, "Fight at nine"),
            (d.GuildId, d.Name, d.Level, d.Exp, d.MemberCount, d.MemberMax, d.TotalFightPower, d.TotalGIToken, d.Notice));
        Assert.Equal(2, d.MemberList.Count);
        Assert.Equal(("Wang", 3), (d.MemberList[0].Name, d.MemberList[0].Title));
        Assert.Null(d.MemberList[1].Name);
    }

    [Fact]
    public void EmptyRequestIsZeroBytesAndRequiredDefaultIsWritten()
    {
        // An empty string as the only field yields no bytes at all, while the false flag below
        // still produces two.
        Assert.Empty(Bytes(new GuildSearchReq { StrSearch = "" }));
        Assert.Equal(new byte[] { 0x08, 0x00 }, Bytes(new GuildPrayRankListReq { IsGuildRankList = false }));
    }
}
