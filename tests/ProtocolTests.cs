/*
 * Checks that protocol beans come back unchanged after an encode and decode, including nested
 * objects, sets, maps, empty lists and nulls. It also tests two helpers: query parsing in
 * GameLogic and alternative picking in GmaeMsg.RandMsg.
 */
using System.Collections.Generic;
using albefen;
using Work_Game.Game;
using Xunit;

public class ProtocolTests
{
    /// <summary>
    /// Encodes into an ostream, converts it to a string, and decodes a new instance from an istream
    /// over that string, so any field read out of order shows up as a wrong value.
    /// </summary>
    static T RoundTrip<T>(T bean) where T : sbean, new()
    {
        ostream Os = new ostream();
        bean.encode(Os);
        T back = new T();
        back.decode(new istream(Os.toString()));
        return back;
    }

    [Fact]
    public void RoleNewMsgWithDefaultContentRoundTrips()
    {
        role_new_msg msg = new role_new_msg();
        msg.msg.srcName = "甲";
        msg.msg.sectTitleExp = 7;
        msg.msg.content.msg = "你好";
        role_new_msg back = RoundTrip(msg);
        Assert.Equal("甲", back.msg.srcName);
        Assert.Equal(7, back.msg.sectTitleExp);
        Assert.Equal("你好", back.msg.content.msg);
        Assert.Empty(back.msg.content.refEquip.refine);
    }

    [Fact]
    public void SectMembersResWithSetsAndMapRoundTrips()
    {
        sect_members_res res = new sect_members_res { ok = 1 };
        res.members.elder[5] = true;
        res.members.members.Add(new SectMember { role = new RoleOverview { id = 101, name = "剑客" }, joinTime = 3 });
        res.membersTitleExp[101] = 9;
        sect_members_res back = RoundTrip(res);
        // The untouched deputy set must come back empty, while the elder set keeps just key 5.
        Assert.Empty(back.members.deputy);
        Assert.Equal(new[] { 5 }, back.members.elder.Keys);
        Assert.Equal("剑客", back.members.members[0].role.name);
        Assert.Equal(3, back.members.members[0].joinTime);
        Assert.Equal(9, back.membersTitleExp[101]);
    }

    [Fact]
    public void NullStringAndNullObjectKeepTheirPlace()
    {
        // srcSectId coming back as 4 shows the null string and null object did not shift the other
        // field.
        MessageInfo back = RoundTrip(new MessageInfo { srcName = null, srcSectId = 4, content = null });
        Assert.Null(back.srcName);
        Assert.Equal(4, back.srcSectId);
        Assert.Null(back.content);
    }

    [Fact]
    public void EmptyListInsideDBEquipLeavesLaterFieldsInPlace()
    {
        DBEquip equip = new DBEquip { durability = 7, padding1 = 8 };
        equip.refine.Add(new Prop { id = 1, value = 2 });
        equip.hammerSkill[3] = 4;
        DBEquip back = RoundTrip(equip);
        Assert.Equal(7, back.durability);
        Assert.Equal(2, back.refine[0].value);
        // Besides the empty legends list, hammerSkill and padding1 must come back unchanged, so an
        // empty list cannot displace other fields.
        Assert.Empty(back.legends);
        Assert.Equal(4, back.hammerSkill[3]);
        Assert.Equal(8, back.padding1);
    }

    [Fact]
    public void GetKVfromUrlReadsTheQuery()
    {
        // The bare token "bad" has no '=' and is dropped, and the repeated key keeps its later
        // value "c", leaving two entries; a URL with no query gives null.
        Dictionary<string, string> kv = GameLogic.GetKVfromUrl("qrlogin://qq/?openid=a&bad&key=b&key=c");
        Assert.Equal(2, kv.Count);
        Assert.Equal("a", kv["openid"]);
        Assert.Equal("c", kv["key"]);
        Assert.Null(GameLogic.GetKVfromUrl("qrlogin://qq/"));
    }

    [Fact]
    public void RandMsgPicksOneAlternative()
    {
        // Text without '|' comes back as is; with '|' the result is one of the parts.
        Assert.Equal("你好", GmaeMsg.RandMsg.GetMsg("你好"));
        Assert.Contains(GmaeMsg.RandMsg.GetMsg("甲|乙"), new[] { "甲", "乙" });
    }
}
