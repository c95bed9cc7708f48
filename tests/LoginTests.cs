/*
 * Tests the login flow through GameRun's Logic helper: each case builds a login for one platform
 * name, runs it, and checks the boolean result against what Next, Logs and the global session
 * report afterwards. Password platforms and scan-code platforms are covered separately, and the
 * scan success case sets LOGINPLAT_SCAN before running.
 */
using System;
using albefen;
using Xunit;

public class LoginTests : GameRun
{
    [Theory]
    [InlineData("官方平台")]
    [InlineData("贪玩平台")]
    public void PasswordPlatformsEnterTheGame(string plat)
    {
        Assert.True(Logic(plat).Run());
        Assert.EndsWith(" player1", Next("player"));
    }

    [Theory]
    [InlineData("官方平台")]
    [InlineData("贪玩平台")]
    public void WrongPasswordIsRefused(string plat)
    {
        Assert.False(Logic(plat, "wrong").Run());
        Assert.Null(GameGlobal.Ins.mLogicNet.sessionid);
    }

    [Theory]
    [InlineData("应用宝_QQ")]
    [InlineData("应用宝_微信")]
    public void QrPlatformsEnterTheGameOnAScan(string plat)
    {
        // The value set here is expected back as the last word of the player line checked below.
        Environment.SetEnvironmentVariable("LOGINPLAT_SCAN", "scanner");
        Assert.True(Logic(plat).Run());
        Assert.Equal("player 10001 scanner", Next("player"));
        Assert.Contains("[CMD]|SHOWRQCODE", Logs);
        Assert.Contains("[CMD]|SHOWRQCODE_CLOSE", Logs);
    }

    [Theory]
    [InlineData("应用宝_QQ", "QQ扫码失败!!!")]
    [InlineData("应用宝_微信", "微信扫码失败!!!")]
    public void QrPlatformsFailWithoutAScan(string plat, string log)
    {
        Assert.False(Logic(plat).Run());
        Assert.Contains(log, Logs);
    }

    [Fact]
    public void RunRefusesWhatItCannotFind()
    {
        Assert.False(Logic("官方平台", sid: "朱雀").Run());
        Assert.Contains("警告: 您输入的区服未找到!", Logs);
        // Each run starts from a fresh GameGlobal so state from the previous refused run does not
        // carry into the next case.
        GameGlobal.Ins = new GameGlobal();
        Assert.False(Logic("其他平台").Run());
        GameGlobal.Ins = new GameGlobal();
        // With the server stopped, fetching the server list fails and Run reports the second
        // warning.
        Server.Stop();
        Assert.False(Logic("官方平台").Run());
        Assert.Contains("警告: 获取区服失败!", Logs);
    }
}
