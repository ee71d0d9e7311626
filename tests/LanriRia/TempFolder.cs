/*
 * Gives each instance a uniquely named folder under the system temp path. xUnit makes one instance
 * per test, so each test gets its own folder. File builds paths inside it, and Dispose deletes it
 * with everything in it.
 */
using System;
using System.IO;

namespace Tests.LanriRia
{
    /// <summary>A temp folder per test class, removed afterwards.</summary>
    public class TempFolder : IDisposable
    {
        public readonly string Path;

        public TempFolder()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "lanriria-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
        }

        public string File(string name) { return System.IO.Path.Combine(Path, name); }

        public void Dispose() { Directory.Delete(Path, true); }
    }
}
