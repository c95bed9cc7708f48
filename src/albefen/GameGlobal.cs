/*
 * The static Ins holds the callbacks that LogicNet's reader thread invokes, together with the
 * login state and the connection. Assigning a new GameGlobal to Ins, as the tests do, starts again
 * from empty fields.
 */
using Newtonsoft.Json.Linq;
using ShareUse;

namespace albefen
{
    /// <summary>
    /// What the plug-in shares between GameLogic and its game connection.
    /// </summary>
    public class GameGlobal
    {
        public static GameGlobal Ins = new GameGlobal();

        public Log pLog;
        public AddlistViewPlayerList pAddlistViewPlayerList;
        public RecvLocalPlayer pRecvLocalPlayer;
        public RecvMessage pRecvMessage;
        public GuildCallBack pGuildCall;

        public string mPlat;
        public string mSvrName;
        public string mUserName;
        public string mPassWord;

        public GSDK.GameSDK mGameSDK;
        public GSDK.ServerInfo mSelectSvr;
        public JObject mLoginInfo;
        public LogicNet mLogicNet;
    }
}
