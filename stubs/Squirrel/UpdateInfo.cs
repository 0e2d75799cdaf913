// Stand-in for Squirrel's UpdateInfo and ReleaseEntry (not served here): what a check for updates reports.
using System.Collections.Generic;
using NuGet;

namespace Squirrel
{
    public class UpdateInfo
    {
        public ReleaseEntry CurrentlyInstalledVersion { get; set; }

        public IEnumerable<ReleaseEntry> ReleasesToApply { get; set; }
    }

    public class ReleaseEntry
    {
        public SemanticVersion Version { get; set; }
    }
}
