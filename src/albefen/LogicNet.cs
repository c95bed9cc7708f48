/*
 * Keeps one TCP connection to the game server. Connect opens it, starts a background reader and
 * sends user_login_req built from the session fields, so those must be set first. Each request
 * method encodes one packet through Write. The reader dispatches on each packet's first field, the
 * packet name, and passes decoded data to the callbacks in GameGlobal.Ins; when the stream ends it
 * logs a disconnect line. The static Write, ReadPacket and Decode are shared with GameServer.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ShareUse;
using Work_Game.Game;

namespace albefen
{
    /// <summary>
    /// The game connection: each packet is a 4-byte big-endian length, then the UTF-8 text of
    /// ostream.toString().
    /// </summary>
    public class LogicNet
    {
        public string gsName;
        public string channel;
        public string sessionid;
        public string userId;
        public string gsid;

        private TcpClient mClient;
        private NetworkStream mStream;

        public void Connect(string ip, int port)
        {
            mClient = new TcpClient(ip, port);
            mStream = mClient.GetStream();
            // As a background thread the reader does not keep the process alive. It runs Read
            // until the stream ends.
            new Thread(Read) { IsBackground = true }.Start();
            Send(new user_login_req { userId = userId, sessionid = sessionid, gsid = gsid, channel = channel, gsName = gsName });
        }

        public void Close()
        {
            mClient?.Close();
        }

        public void Sect_kick_req(ulong roleId)
        {
            // The packet carries the role id as int, so the ulong is cast down.
            Send(new sect_kick_req { roleId = (int)roleId });
        }

        public void Msg_send_req(MSG_TGT tgt, string msg)
        {
            // id is always 0 here. type is the MSG_TGT value: 2 for world, 3 for guild.
            Send(new msg_send_req { type = (int)tgt, id = 0, msg = msg, gsName = gsName });
        }

        public void Sect_members_req()
        {
            Send(new sect_members_req());
        }

        public void Sect_invite_req(ulong roleId, Sect_invite_op op)
        {
            Send(new sect_invite_req { roleId = (int)roleId, inviteType = (int)op });
        }

        public static void Write(Stream stream, sbean bean)
        {
            ostream Os = new ostream();
            bean.encode(Os);
            byte[] body = Encoding.UTF8.GetBytes(Os.toString());
            // HostToNetworkOrder makes the length big-endian, so a 5-byte body gives the head
            // bytes 00 00 00 05.
            byte[] head = BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder(body.Length));
            // The lock keeps one packet's head and body together when several threads write to the
            // same stream, as GameServer does when it relays chat to every client.
            lock (stream)
            {
                stream.Write(head, 0, 4);
                stream.Write(body, 0, body.Length);
            }
        }

        /// <summary>
        /// The next packet's text, or null when the connection has ended.
        /// </summary>
        public static string ReadPacket(Stream stream)
        {
            byte[] head = new byte[4];
            try
            {
                // ReadExactly throws at the end of the stream, and that becomes null here, as does
                // any other read failure.
                stream.ReadExactly(head, 0, 4);
                byte[] body = new byte[System.Net.IPAddress.NetworkToHostOrder(BitConverter.ToInt32(head, 0))];
                stream.ReadExactly(body, 0, body.Length);
                return Encoding.UTF8.GetString(body);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The packet of the given text, decoded as T.
        /// </summary>
        public static T Decode<T>(string text) where T : sbean, new()
        {
            T bean = new T();
            bean.decode(new istream(text));
            return bean;
        }

        private void Send(sbean bean)
        {
            Write(mStream, bean);
        }

        private void Read()
        {
            string text;
            while ((text = ReadPacket(mStream)) != null)
            {
                // Only the first field is read to choose the packet; Decode then parses the whole
                // text again from its start, name included. Names not listed are ignored.
                switch (new istream(text).popString())
                {
                    case "roles_detail":
                        roles_detail detail = Decode<roles_detail>(text);
                        // Only the first role detail is used.
                        RoleOverview role = detail.roledetails[0].detail.overview;
                        GameGlobal.Ins.pRecvLocalPlayer((ulong)role.id, role.name);
                        break;
                    case "role_new_msg":
                        role_new_msg msg = Decode<role_new_msg>(text);
                        GameGlobal.Ins.pRecvMessage(new GameMgr.PlayerMsg { name = msg.msg.srcName, msg = msg.msg.content.msg });
                        break;
                    case "sect_members_res":
                        sect_members_res members = Decode<sect_members_res>(text);
                        // Each member triggers its own callback, so the host receives the roster
                        // one entry at a time.
                        foreach (SectMember m in members.members.members)
                        {
                            GameGlobal.Ins.pAddlistViewPlayerList((ulong)m.role.id, m.role.name);
                        }
                        break;
                    case "sect_invite_res":
                        sect_invite_res invite = Decode<sect_invite_res>(text);
                        // The guild callback is optional. Its content is the ok field of the
                        // answer.
                        GameGlobal.Ins.pGuildCall?.Invoke(GuildCmd.sectAskForJoinREQ, invite.ok);
                        break;
                }
            }
            // Reached when ReadPacket gives null, whether the server or Close ended the
            // connection.
            GameGlobal.Ins.pLog("与游戏服务器的连接已断开");
        }
    }
}
