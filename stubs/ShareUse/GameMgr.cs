// Stand-in for the host program's contract library ShareUse: a chat message between host and plug-in.
namespace ShareUse
{
    public class GameMgr
    {
        public class PlayerMsg
        {
            public string name;
            public string msg;
        }
    }
}
