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
        }

        public virtual void Dispose()
        {
            PlayerLoop.Reset();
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
