// The host's part: what Unity's player does before and around the game's scripts.
using UnityEngine;

public static class PlayerHost
{
    public static int Main(string[] args)
    {
        if (args.Length >= 2 && args[0] == "--game-server")
        {
            // Runs only the stand-in game server until the process is killed.
            GameServerStub.GameServer server = new GameServerStub.GameServer();
            int port = int.Parse(args[1]);
            server.Start(port, port == 0 ? 0 : port + 1);
            System.Console.WriteLine("game server: tcp 127.0.0.1:{0}, web socket ws://127.0.0.1:{1}", server.Port, server.WebPort);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
        PlayerLoop.RunInitializeHooks(typeof(PlayerHost).Assembly);
        PlayerLoop.Run();
        return 0;
    }
}
