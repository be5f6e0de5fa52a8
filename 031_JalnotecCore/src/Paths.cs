namespace Jalnotec.Core
{
    using System;
    using System.IO;

    /// <summary>
    /// Folders of the source tree, from which a development host reads the files that other hosts
    /// take from the assemblies' embedded copies: the nearest folder at or above the application's own
    /// that holds the one asked for.
    /// </summary>
    public static class Paths
    {
        public static string GetSourceRoot()
        {
            return FindFolderHolding("Src") ?? throw new DirectoryNotFoundException("No folder at or above " + AppDomain.CurrentDomain.BaseDirectory + " holds Src");
        }

        public static bool TryGetDirectoryContainingExtensionsDirectory(out string path)
        {
            path = FindFolderHolding("Extensions");
            return path != null;
        }

        public static string GetDirectoryContainingExtensionsDirectory()
        {
            return FindFolderHolding("Extensions") ?? throw new DirectoryNotFoundException("No folder at or above " + AppDomain.CurrentDomain.BaseDirectory + " holds Extensions");
        }

        private static string FindFolderHolding(string name)
        {
            for (var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); folder != null; folder = folder.Parent)
            {
                if (Directory.Exists(Path.Combine(folder.FullName, name)))
                {
                    return folder.FullName;
                }
            }

            return null;
        }
    }
}
