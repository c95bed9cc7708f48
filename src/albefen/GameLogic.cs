/*
 * Drives one game session from login to in-game actions and keeps all of its state in the shared
 * GameGlobal.Ins singleton. The constructor stores the callbacks and trimmed settings there and
 * creates the SDK for the chosen platform. Run then picks the server, creates LogicNet and calls
 * login_plat, which chooses a login path from the platform string. On success, enter_game copies
 * the session data from the SDK into LogicNet and connects. After that, the guild, chat and exit
 * overrides send requests through that same LogicNet, so they need a successful Run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using ShareUse;
using Newtonsoft.Json;
using Microsoft.Win32;
using LoginPlat;
using System.Web;

namespace albefen
{
    /// <summary>
    /// Game-specific implementation of SGameLogic; every member reads and writes GameGlobal.Ins,
    /// not instance fields.
    /// </summary>
    public class GameLogic : SGameLogic
    {

        /// <summary>
        /// 获取二维码
        /// </summary>
        public ShowPic pShowPic;
        /// <summary>
        /// Callback type passed to the QR-code login helpers so the UI can be told when a code is
        /// ready to scan.
        /// </summary>
        public delegate void ShowPic();
        public void showPic()
        {
            // The "[CMD]|" prefix marks a log line as a command for the host rather than plain
            // text; the matching close command is logged in login_plat.
            log("[CMD]|SHOWRQCODE");
        }

        #region 类特有的函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pRecvMessage">消息回调</param>
        /// <param name="pRecvLocalPlayer">接收本地角色信息</param>
        public GameLogic(RecvLocalPlayer pRecvLocalPlayer, RecvMessage pRecvMessage, AddlistViewPlayerList pAddlistViewPlayerList, Log log, string plat, string sid, string user, string pass)
            : base(pRecvLocalPlayer, pRecvMessage, pAddlistViewPlayerList, log, plat, sid, user, pass)
        {
            // Bound here so the qrcode lambdas in login_plat can call pShowPic without a null
            // check.
            pShowPic = new ShowPic(showPic);

            GameGlobal.Ins.pLog = log;
            GameGlobal.Ins.pAddlistViewPlayerList = pAddlistViewPlayerList;
            GameGlobal.Ins.pRecvLocalPlayer = pRecvLocalPlayer;
            GameGlobal.Ins.pRecvMessage = pRecvMessage;
            // Trim is called on all four strings, so passing null for any of them throws
            // NullReferenceException.
            GameGlobal.Ins.mPlat = plat.Trim();
            GameGlobal.Ins.mSvrName = sid.Trim();
            GameGlobal.Ins.mUserName = user.Trim();
            GameGlobal.Ins.mPassWord = pass.Trim();

            // Built from the trimmed platform, so the SDK and login_plat see the same platform
            // string.
            GameGlobal.Ins.mGameSDK = new GSDK.GameSDK(GameGlobal.Ins.mPlat);

        }

        #endregion



        #region 登陆游戏相关
        public override bool Run()
        {

            log("正在获取服务器列表...");
            if (!GameGlobal.Ins.mGameSDK.GetSvrList())
            {
                GameGlobal.Ins.pLog("警告: 获取区服失败!");
                return false;
            }
            foreach (var item in GameGlobal.Ins.mGameSDK.servers)
            {
                // Substring match, and the first hit wins: with sid "5", a list holding "15区"
                // before "5区" selects "15区".
                if (item.name.Contains(GameGlobal.Ins.mSvrName))
                {
                    GameGlobal.Ins.mSelectSvr = item;
                    break;
                }
            }
            if (GameGlobal.Ins.mSelectSvr == null)
            {
                GameGlobal.Ins.pLog("警告: 您输入的区服未找到!");
                return false;
            }
            GameGlobal.Ins.pLog("区服: " + GameGlobal.Ins.mSelectSvr.name);

            // LogicNet must exist before login_plat, because the WeChat and official branches set
            // its channel.
            GameGlobal.Ins.mLogicNet = new LogicNet();
            GameGlobal.Ins.mLogicNet.gsName = GameGlobal.Ins.mSelectSvr.name;
            return login_plat();
        }

        /// <summary>
        /// Picks the branch by exact match on the platform string; any other value falls through
        /// and returns false.
        /// </summary>
        public bool login_plat()
        {
            if (GameGlobal.Ins.mPlat == "应用宝_QQ")
            {
                log("正在拉起二维码..");
                // The callback shows the QR code; the result is a comma-separated string, and
                // empty or null means the scan failed.
                string code = new QQ().Login("QQ_APPID_PLACEHOLDER", "QQ_GAME_APPID_PLACEHOLDER", new LoginPlat.qrcode(() =>
                {
                    pShowPic();
                }));

                // Logged once Login returns, whether or not it succeeded, so the UI always closes
                // the QR code.
                log("[CMD]|SHOWRQCODE_CLOSE");
                if (string.IsNullOrEmpty(code))
                {
                    log("QQ扫码失败!!!");
                    return false;
                }
                // The third comma field is a URL whose query must hold openid, pay_token, key and
                // access_token; a missing key throws KeyNotFoundException.
                Dictionary<string, string> query = GetKVfromUrl(code.Split(',')[2]);
                GameGlobal.Ins.mLoginInfo = GameGlobal.Ins.mGameSDK.Login(query["openid"], query["pay_token"], query["key"], query["access_token"]);
                if (GameGlobal.Ins.mLoginInfo == null)
                {
                    log("平台登陆失败!");
                    return false;
                }

                ///游戏接入sdk
                enter_game();
                return true;
            }
            else if (GameGlobal.Ins.mPlat == "应用宝_微信")
            {
                string accInfo = new WX_YSDK("WX_APPID_PLACEHOLDER", "YSDK_APPID_PLACEHOLDER").login(new LoginPlat.qrcode(() =>
                  {
                      pShowPic();
                  }));
                log("[CMD]|SHOWRQCODE_CLOSE");
                // Parsed as dynamic, so openid and atk are looked up only at runtime when used
                // below.
                dynamic account = JsonConvert.DeserializeObject<object>(accInfo);

                if (account == null)
                {
                    log("微信扫码失败!!!");
                    return false;
                }
                GameGlobal.Ins.mLogicNet.channel = "2112";
                GameGlobal.Ins.mLoginInfo = GameGlobal.Ins.mGameSDK.Login(account.openid, account.atk, GameGlobal.Ins.mSelectSvr.gsid);
                if (GameGlobal.Ins.mLoginInfo == null)
                {
                    log("平台登陆失败!");
                    return false;
                }

                ///游戏接入sdk
                enter_game();
                return true;
            }
            else if (GameGlobal.Ins.mPlat == "贪玩平台")
            {
                // The object cast selects a different Login overload from the one used in the
                // WeChat branch.
                GameGlobal.Ins.mLoginInfo = GameGlobal.Ins.mGameSDK.Login((object)GameGlobal.Ins.mUserName, GameGlobal.Ins.mPassWord);
                if (GameGlobal.Ins.mLoginInfo == null)
                {
                    log("平台登陆失败!");
                    return false;
                }
                enter_game();
                return true;
            }
            else if (GameGlobal.Ins.mPlat == "官方平台")
            {
                // This overload returns bool and stores no mLoginInfo; the channel is set only
                // after it succeeds.
                if (GameGlobal.Ins.mGameSDK.Login(GameGlobal.Ins.mUserName, GameGlobal.Ins.mPassWord, GameGlobal.Ins.mSelectSvr.gsid))
                {
                    GameGlobal.Ins.mLogicNet.channel = "2001";
                    enter_game();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Needs Login to have filled sessionid, userId and gsid on the SDK; int.Parse throws if
        /// the server port is not numeric.
        /// </summary>
        private void enter_game()
        {
            GameGlobal.Ins.pLog("平台登录成功\r\n开始进入游戏...");
            GameGlobal.Ins.mLogicNet.sessionid = GameGlobal.Ins.mGameSDK.sessionid;
            GameGlobal.Ins.mLogicNet.userId = GameGlobal.Ins.mGameSDK.userId;
            GameGlobal.Ins.mLogicNet.gsid = GameGlobal.Ins.mGameSDK.gsid;
            GameGlobal.Ins.mLogicNet.Connect(GameGlobal.Ins.mSelectSvr.ip, int.Parse(GameGlobal.Ins.mSelectSvr.port));
        }

        #endregion
        #region 公会聊天
        /// <summary>
        /// cmdContent must match the command: ulong for KICKOFF and sectAskForJoinREQ, string for
        /// GUILD, GuildCallBack for CallBack; a boxed int passed as ulong throws
        /// InvalidCastException.
        /// </summary>
        public override void sendGuildCmd(GuildCmd type, object cmdContent)
        {
            switch (type)
            {
                case GuildCmd.KICKOFF:
                    GameGlobal.Ins.mLogicNet.Sect_kick_req((ulong)cmdContent);
                    break;
                case GuildCmd.GUILD:
                    GameGlobal.Ins.mLogicNet.Msg_send_req(MSG_TGT.GUILD, (string)cmdContent);
                    break;
                case GuildCmd.MemberREQ:
                    GameGlobal.Ins.mLogicNet.Sect_members_req();
                    break;
                case GuildCmd.sectAskForJoinREQ:
                    GameGlobal.Ins.mLogicNet.Sect_invite_req((ulong)cmdContent, Sect_invite_op.URGE);
                    break;
                case GuildCmd.CallBack:
                    GameGlobal.Ins.pGuildCall = (GuildCallBack)cmdContent;
                    break;
            }
        }



        #endregion

        #region 辅助功能相关
        /// <summary>
        /// 获取插件类
        /// </summary>
        /// <returns>返回插件对象</returns>
        public override object GetPlugsControl()
        {
            return null;
        }

        public override SortedSet<PageEnum> GetPage()
        {
            // Starts from the base page set and hides the two pages this game does not offer.
            var pages = base.GetPage();
            pages.Remove(PageEnum.装备修理);
            pages.Remove(PageEnum.初始化);
            return pages;
        }


        /// <summary>
        /// 不同游戏单独实现此函数
        /// </summary>
        /// <param name="cmd">指令</param>
        /// <param name="objs">参数</param>
        /// <returns>返回值</returns>
        public override object DoAction(ActionCmd cmd, params object[] objs)
        {
            switch (cmd)
            {
                case ActionCmd.退出游戏:
                    {
                        // objs must have at least one element, or this throws
                        // IndexOutOfRangeException; DoAction returns null for every command.
                        object arg = objs[0];
                        Exit();
                    }
                    break;
                case ActionCmd.修理装备:
                    {
                        object arg = objs[0];
                    }
                    break;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// 退出游戏
        /// </summary>
        public override void Exit()
        {
            // The null-conditional makes Exit before Run a no-op.
            GameGlobal.Ins.mLogicNet?.Close();
        }

        /// <summary>
        /// 发送聊天信息
        /// </summary>
        /// <param name="playerMsg">聊天信息</param>
        public override bool SendChatMsg(GameMgr.PlayerMsg playerMsg)
        {
            try
            {
                // Empty or null text is rejected before any parsing.
                if (string.IsNullOrEmpty(playerMsg.msg))
                {
                    return false;
                }

                //发送语音
                if (playerMsg.msg.Contains("\"文件名\""))
                {
                    VoiceJson voice = JsonConvert.DeserializeObject<VoiceJson>(playerMsg.msg);
                    if (string.IsNullOrEmpty(voice.文件路径) || !File.Exists(voice.文件路径))
                    {
                        log("无法发送此语音,请给定正确的语音文件路径!");
                        return false;
                    }

                }
                else
                {
                    ///发送文字聊天信息
                    GameGlobal.Ins.mLogicNet.Msg_send_req(MSG_TGT.GUILD, GmaeMsg.RandMsg.GetMsg(playerMsg.msg));
                }
                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 发送世界消息
        /// </summary>
        /// <param name="playerMsg"></param>
        /// <returns></returns>
        public override bool SendWorldMsg(GameMgr.PlayerMsg playerMsg)
        {
            // Casts the enum to uint and back, so the world target reaches Msg_send_req unchanged.
            return SendChatMessage((uint)MSG_TGT.WORLD, "世界", playerMsg.msg);
        }
        public bool SendChatMessage(uint channelId, string channelNameById, string msg)
        {
            GameGlobal.Ins.mLogicNet.Msg_send_req((MSG_TGT)channelId, msg);
            return true;
        }

        /// <summary>
        /// Returns null for a null URL or one without '?'. Only the segment between the first and
        /// second '?' is parsed, and values are not URL-decoded.
        /// </summary>
        public static Dictionary<string, string> GetKVfromUrl(string url)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            if (url == null)
            {
                return null;
            }
            if (url.IndexOf("?") == -1)
            {
                return null;
            }
            string[] pairs = url.Split('?')[1].Split('&');
            foreach (string pair in pairs)
            {
                if (url.IndexOf("=") == -1)
                {
                    continue;
                }

                // Only pairs with exactly one '=' are kept: "x?a=1&b&c=2=3" yields {a: 1}. A
                // repeated key keeps its last value.
                string[] kv = pair.Split('=');
                if (kv == null || kv.Length != 2)
                {
                    continue;
                }
                result[kv[0]] = kv[1];
            }
            return result;
        }

    }
}
