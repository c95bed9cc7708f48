// Stand-in for the host program's contract library ShareUse: the callbacks the host hands to a plug-in.
namespace ShareUse
{
    public delegate void Log(string msg);
    public delegate void RecvLocalPlayer(ulong id, string name);
    public delegate void RecvMessage(GameMgr.PlayerMsg playerMsg);
    public delegate void AddlistViewPlayerList(ulong id, string name);
    public delegate void GuildCallBack(GuildCmd type, object content);
}
