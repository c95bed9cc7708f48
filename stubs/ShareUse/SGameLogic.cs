// Stand-in for the host program's contract library ShareUse: the base class a game plug-in derives from.
using System;
using System.Collections.Generic;

namespace ShareUse
{
    public abstract class SGameLogic
    {
        private readonly Log mLog;

        protected SGameLogic(RecvLocalPlayer pRecvLocalPlayer, RecvMessage pRecvMessage, AddlistViewPlayerList pAddlistViewPlayerList, Log log, string plat, string sid, string user, string pass)
        {
            mLog = log;
        }

        public void log(string msg)
        {
            mLog?.Invoke(msg);
        }

        public virtual SortedSet<PageEnum> GetPage()
        {
            return new SortedSet<PageEnum>((PageEnum[])Enum.GetValues(typeof(PageEnum)));
        }

        public abstract bool Run();
        public abstract void sendGuildCmd(GuildCmd type, object cmdContent);
        public abstract object GetPlugsControl();
        public abstract object DoAction(ActionCmd cmd, params object[] objs);
        public abstract void Exit();
        public abstract bool SendChatMsg(GameMgr.PlayerMsg playerMsg);
        public abstract bool SendWorldMsg(GameMgr.PlayerMsg playerMsg);
    }
}
