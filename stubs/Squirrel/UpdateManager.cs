// Stand-in for Squirrel's UpdateManager (not served here). The program is not installed by an installer
// on this machine, so the check finds no installed version and nothing to apply, and shortcuts are left alone.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Squirrel
{
    [Flags]
    public enum ShortcutLocation { StartMenu = 1, Desktop = 2 }

    public class UpdateManager : IDisposable
    {
        public UpdateManager(string urlOrPath, string applicationName)
        {
        }

        /// <summary>No installed version and no release to apply: the program runs from its build folder.</summary>
        public Task<UpdateInfo> CheckForUpdate()
        {
            return Task.FromResult(new UpdateInfo { CurrentlyInstalledVersion = null, ReleasesToApply = new List<ReleaseEntry>() });
        }

        public Task DownloadReleases(IEnumerable<ReleaseEntry> releasesToDownload)
        {
            return Task.CompletedTask;
        }

        public Task ApplyReleases(UpdateInfo updateInfo)
        {
            return Task.CompletedTask;
        }

        public Task UpdateApp()
        {
            return Task.CompletedTask;
        }

        public void CreateShortcutsForExecutable(string exeName, ShortcutLocation locations, bool updateOnly)
        {
        }

        public void RemoveShortcutsForExecutable(string exeName, ShortcutLocation locations)
        {
        }

        public void Dispose()
        {
        }
    }
}
