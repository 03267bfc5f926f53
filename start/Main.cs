// The host's part: what Unity's player does before and around the game's scripts.
using UnityEngine;

public static class PlayerHost
{
    public static int Main(string[] args)
    {
        PlayerLoop.RunInitializeHooks(typeof(PlayerHost).Assembly);
        PlayerLoop.Run();
        return 0;
    }
}
