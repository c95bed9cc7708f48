// Stand-in for the host program's contract library ShareUse: the commands and pages the host knows.
namespace ShareUse
{
    public enum GuildCmd { KICKOFF, GUILD, MemberREQ, sectAskForJoinREQ, CallBack }
    public enum PageEnum { 初始化, 装备修理, 公会管理, 聊天 }
    public enum ActionCmd { 退出游戏, 修理装备 }
}
