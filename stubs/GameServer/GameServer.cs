// Stand-in for the game's login server (HTTP) and game server (TCP), on loopback only, with the
// world of world.json: its servers, accounts and guild roster.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using albefen;
using Newtonsoft.Json.Linq;
using Work_Game.Game;

public class GameServer
{
    private readonly HttpListener http = new HttpListener();
    private readonly TcpListener tcp;
    private readonly int tcpPort;
    private readonly JObject world;
    private readonly List<RoleOverview> roster;
    private readonly HashSet<string> sessions = new HashSet<string>();
    private readonly List<Stream> clients = new List<Stream>();
    private int nextRoleId = 10000;

    public GameServer(int httpPort, int tcpPort)
    {
        world = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "world.json")));
        roster = world["members"].ToObject<List<RoleOverview>>();
        http.Prefixes.Add("http://127.0.0.1:" + httpPort + "/");
        tcp = new TcpListener(IPAddress.Loopback, tcpPort);
        this.tcpPort = tcpPort;
    }

    public void Start()
    {
        http.Start();
        tcp.Start();
        new Thread(ServeHttp) { IsBackground = true }.Start();
        new Thread(AcceptTcp) { IsBackground = true }.Start();
    }

    public void Stop()
    {
        http.Close();
        tcp.Stop();
        lock (clients)
        {
            clients.ForEach(c => c.Close());
        }
    }

    private void ServeHttp()
    {
        while (true)
        {
            HttpListenerContext ctx;
            try
            {
                ctx = http.GetContext();
            }
            catch (Exception)
            {
                return;
            }
            string answer = "";
            int status = 200;
            if (ctx.Request.Url.AbsolutePath == "/serverlist")
            {
                answer = new JArray(world["servers"].Select(s => new JObject { ["name"] = s["name"], ["gsid"] = s["gsid"], ["ip"] = "127.0.0.1", ["port"] = tcpPort.ToString() })).ToString();
            }
            else if (ctx.Request.Url.AbsolutePath == "/login")
            {
                JObject body = JObject.Parse(new StreamReader(ctx.Request.InputStream).ReadToEnd());
                string userId = Login(body);
                if (userId == null)
                {
                    status = 403;
                }
                else
                {
                    string sessionid = Guid.NewGuid().ToString();
                    lock (sessions)
                    {
                        sessions.Add(sessionid);
                    }
                    answer = new JObject { ["sessionid"] = sessionid, ["userId"] = userId, ["gsid"] = (string)body["gsid"] }.ToString();
                }
            }
            else
            {
                status = 404;
            }
            ctx.Response.StatusCode = status;
            ctx.Response.OutputStream.Write(Encoding.UTF8.GetBytes(answer));
            ctx.Response.Close();
        }
    }

    /// <summary>
    /// The account that logs in: the user with its password, or the openid of a QR platform with
    /// its token. Null is a refusal.
    /// </summary>
    private string Login(JObject body)
    {
        string plat = (string)body["plat"];
        if (plat == "贪玩平台" || plat == "官方平台")
        {
            string user = (string)body["user"] ?? "";
            string pass = (string)world["accounts"][user];
            return pass != null && pass == (string)body["pass"] ? user : null;
        }
        string openid = (string)body["openid"];
        string token = (string)(body["access_token"] ?? body["atk"]);
        return string.IsNullOrEmpty(openid) || string.IsNullOrEmpty(token) ? null : openid;
    }

    private void AcceptTcp()
    {
        while (true)
        {
            TcpClient client;
            try
            {
                client = tcp.AcceptTcpClient();
            }
            catch (Exception)
            {
                return;
            }
            new Thread(() => Serve(client.GetStream())) { IsBackground = true }.Start();
        }
    }

    private void Serve(NetworkStream stream)
    {
        try
        {
            RoleOverview role = null;
            string text;
            while ((text = LogicNet.ReadPacket(stream)) != null)
            {
                string name = new istream(text).popString();
                if (name == "user_login_req")
                {
                    user_login_req req = LogicNet.Decode<user_login_req>(text);
                    lock (sessions)
                    {
                        if (!sessions.Contains(req.sessionid))
                        {
                            break;
                        }
                    }
                    role = new RoleOverview { id = Interlocked.Increment(ref nextRoleId), name = req.userId };
                    lock (clients)
                    {
                        clients.Add(stream);
                    }
                    roles_detail detail = new roles_detail();
                    detail.roledetails.Add(new RoleQueryDetail { detail = new RoleDetail { overview = role } });
                    LogicNet.Write(stream, detail);
                }
                else if (role != null && name == "sect_members_req")
                {
                    sect_members_res res = new sect_members_res { ok = 1 };
                    lock (roster)
                    {
                        res.members.members = roster.Select(m => new SectMember { role = m }).ToList();
                    }
                    LogicNet.Write(stream, res);
                }
                else if (role != null && name == "sect_kick_req")
                {
                    sect_kick_req req = LogicNet.Decode<sect_kick_req>(text);
                    lock (roster)
                    {
                        roster.RemoveAll(m => m.id == req.roleId);
                    }
                }
                else if (role != null && name == "sect_invite_req")
                {
                    sect_invite_req req = LogicNet.Decode<sect_invite_req>(text);
                    lock (roster)
                    {
                        LogicNet.Write(stream, new sect_invite_res { ok = roster.Exists(m => m.id == req.roleId) ? 0 : 1 });
                    }
                }
                else if (role != null && name == "msg_send_req")
                {
                    msg_send_req req = LogicNet.Decode<msg_send_req>(text);
                    role_new_msg msg = new role_new_msg();
                    msg.msg = new MessageInfo { type = req.type, srcId = role.id, srcName = role.name, gsName = req.gsName, content = new MessageContent { msg = req.msg } };
                    lock (clients)
                    {
                        foreach (Stream c in clients)
                        {
                            try
                            {
                                LogicNet.Write(c, msg);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
        }
        catch (Exception)
        {
        }
        lock (clients)
        {
            clients.Remove(stream);
        }
        stream.Close();
    }
}
