/*
 * Each test logs in as player1 on 官方平台 with the default password and waits for the local player
 * event. It then drives one guild or chat command and checks the resulting Events line. Members
 * sends MemberREQ and collects exactly count member lines, timing out if fewer arrive. The
 * expected ids and names come from the server's world data.
 */
using System.Collections.Generic;
using System.Linq;
using albefen;
using ShareUse;
using Xunit;

public class GuildTests : GameRun
{
    readonly GameLogic game;

    public GuildTests()
    {
        game = Logic("官方平台");
        Assert.True(game.Run());
        Next("player");
    }

    List<string> Members(int count)
    {
        game.sendGuildCmd(GuildCmd.MemberREQ, null);
        return Enumerable.Range(0, count).Select(_ => Next("member")).ToList();
    }

    [Fact]
    public void MemberReqListsEveryMember()
    {
        Assert.Equal(new[] { "member 101 剑客", "member 102 刀客", "member 103 琴师" }, Members(3));
    }

    [Fact]
    public void KickoffRemovesTheMember()
    {
        // The kick gets no answer, so the next MemberREQ on the same connection is what shows the
        // removal. The server handles one connection's packets in order.
        game.sendGuildCmd(GuildCmd.KICKOFF, (ulong)101);
        Assert.Equal(new[] { "member 102 刀客", "member 103 琴师" }, Members(2));
    }

    [Fact]
    public void GuildMessageComesBack()
    {
        game.sendGuildCmd(GuildCmd.GUILD, "大家好");
        Assert.Equal("chat player1 大家好", Next("chat"));
    }

    [Fact]
    public void InviteAnswersTheRegisteredCallBack()
    {
        game.sendGuildCmd(GuildCmd.CallBack, new GuildCallBack((type, content) => Events.Add("guild " + type + " " + content)));
        game.sendGuildCmd(GuildCmd.sectAskForJoinREQ, (ulong)102);
        // The server answers ok 0 when the id is on the roster, as 102 is, and 1 otherwise.
        Assert.Equal("guild sectAskForJoinREQ 0", Next("guild"));
    }

    [Fact]
    public void SendChatMsgSendsOneAlternative()
    {
        Assert.False(game.SendChatMsg(new GameMgr.PlayerMsg { msg = "" }));
        Assert.False(game.SendChatMsg(new GameMgr.PlayerMsg { msg = "{\"文件名\":\"a\",\"文件路径\":\"/no/such.amr\"}" }));
        Assert.Contains(Logs, l => l.StartsWith("无法发送此语音"));
        // Either alternative may arrive, so both lines are accepted.
        Assert.True(game.SendChatMsg(new GameMgr.PlayerMsg { msg = "甲|乙" }));
        Assert.Contains(Next("chat"), new[] { "chat player1 甲", "chat player1 乙" });
    }

    [Fact]
    public void SendWorldMsgComesBack()
    {
        Assert.True(game.SendWorldMsg(new GameMgr.PlayerMsg { msg = "世界你好" }));
        Assert.Equal("chat player1 世界你好", Next("chat"));
    }

    [Fact]
    public void GetPageLeavesOutRepairAndInit()
    {
        Assert.Equal(new[] { PageEnum.公会管理, PageEnum.聊天 }, game.GetPage());
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ExitClosesTheConnection(bool byAction)
    {
        if (byAction)
        {
            game.DoAction(ActionCmd.退出游戏, 0);
        }
        else
        {
            game.Exit();
        }
        Assert.Equal("log 与游戏服务器的连接已断开", Next("log 与游戏"));
    }
}
