// Stand-in for the game's login and game servers: dotnet run --project stubs/GameServer -- [httpPort tcpPort]
using System;
using System.Threading;

int httpPort = args.Length > 1 ? int.Parse(args[0]) : 8080;
int tcpPort = args.Length > 1 ? int.Parse(args[1]) : 9001;
new GameServer(httpPort, tcpPort).Start();
Console.WriteLine("login server http://127.0.0.1:" + httpPort + "/, game server 127.0.0.1:" + tcpPort);
Thread.Sleep(Timeout.Infinite);
