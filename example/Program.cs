// The host's part: builds the plug-in with callbacks that print, logs in, then types its commands.
using System;
using albefen;
using ShareUse;

// Four arguments are required (platform, server, user, password), and they become the last four
// arguments of GameLogic in that order. With fewer, the program prints usage and exits with code 2
// before anything connects.
if (args.Length < 4)
{
    Console.WriteLine("usage: dotnet run --project example -- <platform> <server> <user> <password>");
    return 2;
}
GameLogic game = new GameLogic(
    (id, name) => Console.WriteLine("local player: " + id + " " + name),
    playerMsg => Console.WriteLine("chat: " + playerMsg.name + ": " + playerMsg.msg),
    (id, name) => Console.WriteLine("player: " + id + " " + name),
    Console.WriteLine, args[0], args[1], args[2], args[3]);
// The guild callback is not a constructor argument: it goes in as the content of a
// GuildCmd.CallBack command.
game.sendGuildCmd(GuildCmd.CallBack, new GuildCallBack((type, content) => Console.WriteLine("guild: " + type + " " + content)));
Console.WriteLine("pages: " + string.Join(", ", game.GetPage()));
// If Run returns false, the program exits with code 1 and reads no commands.
if (!game.Run())
{
    return 1;
}
string line;
while ((line = Console.ReadLine()) != null)
{
    // The split limit of 2 keeps everything after the first space as one argument, so "chat hi
    // all" sends "hi all". A line with no space gives an empty argument.
    string[] cmd = line.Trim().Split(' ', 2);
    string arg = cmd.Length > 1 ? cmd[1] : "";
    switch (cmd[0])
    {
        case "members": game.sendGuildCmd(GuildCmd.MemberREQ, null); break;
        // kick and invite take the role id as a decimal number.
        case "kick": game.sendGuildCmd(GuildCmd.KICKOFF, ulong.Parse(arg)); break;
        case "guild": game.sendGuildCmd(GuildCmd.GUILD, arg); break;
        case "invite": game.sendGuildCmd(GuildCmd.sectAskForJoinREQ, ulong.Parse(arg)); break;
        // The bool that SendChatMsg returns is printed as True or False.
        case "chat": Console.WriteLine("sent: " + game.SendChatMsg(new GameMgr.PlayerMsg { msg = arg })); break;
        case "world": Console.WriteLine("sent: " + game.SendWorldMsg(new GameMgr.PlayerMsg { msg = arg })); break;
        case "exit":
            game.DoAction(ActionCmd.退出游戏, 0);
            System.Threading.Thread.Sleep(500);
            return 0;
    }
}
// End of input, when ReadLine gives null, also exits with code 0.
return 0;
