/*
 * Test base class. Tests run one at a time because GameSDK.Url and GameGlobal.Ins are static. Each
 * test instance starts a GameServer on two free loopback ports, points GameSDK.Url at its HTTP
 * port and resets GameGlobal.Ins. Logic builds a GameLogic whose callbacks push tagged lines into
 * Events, and Next waits for the next line with a given prefix. Dispose clears LOGINPLAT_SCAN,
 * closes the connection and stops the server.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using albefen;
using ShareUse;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the GameServer stand-in on free loopback ports and drives GameLogic as the host does;
/// every callback lands in Events as a line of text.
/// </summary>
public class GameRun : IDisposable
{
    protected readonly GameServer Server;
    protected readonly BlockingCollection<string> Events = new BlockingCollection<string>();
    protected readonly List<string> Logs = new List<string>();

    public GameRun()
    {
        int http = FreePort();
        Server = new GameServer(http, FreePort());
        Server.Start();
        GSDK.GameSDK.Url = "http://127.0.0.1:" + http + "/";
        GameGlobal.Ins = new GameGlobal();
    }

    static int FreePort()
    {
        // Port 0 lets the system pick a free port, which is then read back from LocalEndpoint.
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    protected GameLogic Logic(string plat, string pass = "secret1", string sid = "青龙")
    {
        return new GameLogic((id, name) => Events.Add("player " + id + " " + name),
            m => Events.Add("chat " + m.name + " " + m.msg),
            (id, name) => Events.Add("member " + id + " " + name),
            msg => { lock (Logs) Logs.Add(msg); Events.Add("log " + msg); },
            plat, sid, "player1", pass);
    }

    protected string Next(string prefix)
    {
        // Lines without the prefix are discarded. Each wait lasts up to 5 seconds, and running dry
        // throws TimeoutException naming the prefix.
        while (Events.TryTake(out string e, 5000))
        {
            if (e.StartsWith(prefix))
            {
                return e;
            }
        }
        throw new TimeoutException(prefix);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("LOGINPLAT_SCAN", null);
        GameGlobal.Ins.mLogicNet?.Close();
        Server.Stop();
    }
}
