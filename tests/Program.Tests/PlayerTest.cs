using System;
using UnityEngine;
using Xunit;

// The player's statics (objects, time, Lua, sockets) are one per process, as in Unity: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests
{
    /// <summary>Each test starts from a fresh player whose writable folder is its own.</summary>
    public abstract class PlayerTest : IDisposable
    {
        protected readonly string CacheDir;

        protected PlayerTest()
        {
            PlayerLoop.Reset();
            CacheDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "program-tests", Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(CacheDir);
            Application.SetPaths(null, CacheDir);
            AssetConst.localCacheURI = CacheDir + "/";
        }

        /// <summary>Places the boot scene as the start does, with the update server and web host at url.</summary>
        protected void Boot(string url, string player = "LinuxPlayer")
        {
            PlayerHost.Boot(new PlayerHost.Options { cacheDir = CacheDir, server = url, player = player });
        }

        public virtual void Dispose()
        {
            PlayerLoop.Reset();
            Application.platform = RuntimePlatform.LinuxPlayer;
            try
            {
                System.IO.Directory.Delete(CacheDir, true);
            }
            catch (System.IO.IOException)
            {
            }
        }
    }
}
