// Stand-in for the NuGet SemanticVersion that Squirrel's releases carry (not served here).
using System;

namespace NuGet
{
    public class SemanticVersion : IComparable
    {
        private readonly Version version;

        public SemanticVersion(string version)
        {
            this.version = Version.Parse(version);
        }

        public int CompareTo(object obj)
        {
            return version.CompareTo((obj as SemanticVersion)?.version);
        }

        public override string ToString()
        {
            return version.ToString();
        }
    }
}
