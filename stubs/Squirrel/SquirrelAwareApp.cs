// Stand-in for Squirrel's SquirrelAwareApp (not served here): an installer starts the program with
// "--squirrel-install|--squirrel-updated|--squirrel-uninstall <version>"; the matching hook runs and the program ends.
using System;

namespace Squirrel
{
    public static class SquirrelAwareApp
    {
        public static void HandleEvents(Action<Version> onInitialInstall = null, Action<Version> onAppUpdate = null, Action<Version> onAppUninstall = null, string[] arguments = null)
        {
            string[] args = arguments ?? Environment.GetCommandLineArgs();
            for (int i = 0; i + 1 < args.Length; i++)
            {
                Action<Version> hook = args[i] == "--squirrel-install" ? onInitialInstall
                    : args[i] == "--squirrel-updated" ? onAppUpdate
                    : args[i] == "--squirrel-uninstall" ? onAppUninstall : null;
                if (hook != null)
                {
                    hook(Version.Parse(args[i + 1]));
                    Environment.Exit(0);
                }
            }
        }
    }
}

namespace Squirrel.Tasks
{
    // Keeps `using Squirrel.Tasks;` of the program valid; nothing of it is used.
    internal static class Marca { }
}
