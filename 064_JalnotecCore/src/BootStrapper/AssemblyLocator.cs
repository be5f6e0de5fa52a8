/*
 * Loads the application's own assemblies and an optional Extensions.dll from the bin folder, and
 * keeps read-only lists of them for the bootstrapper. LoadAssemblies fills the static fields.
 * GetAssemblyProvider and GetExtensionsAssembly only read those fields, so they return null or
 * empty lists until a load has finished. Progress and per-file load failures go to the optional
 * AdditionalMessageLogger as well as to the type's logger.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Jalnotec.Common;
using Jalnotec.Common.Logging;

namespace Jalnotec.Core.BootStrapper
{
    public static class AssemblyLocator
    {
        /// <summary>
        /// Shared empty list, so the two collections are never null before loading.
        /// </summary>
        private static readonly ReadOnlyCollection<Assembly> Empty = new ReadOnlyCollection<Assembly>(new List<Assembly>());

        private static Assembly extensionsAssembly;
        private static ReadOnlyCollection<Assembly> allAssemblies = AssemblyLocator.Empty;
        private static ReadOnlyCollection<Assembly> potentialDependencyAssemblies = AssemblyLocator.Empty;

        /// <summary>
        /// These flags are volatile so that a call on another thread sees the latest write, and
        /// returns early while a load runs or after it ends.
        /// </summary>
        private static volatile bool isLoading;
        private static volatile bool isLoaded;

        /// <summary>
        /// A callback taking a level ("INFO" or "ERROR") and a message; when it is null, that extra
        /// output is skipped.
        /// </summary>
        public static MessageLogger AdditionalMessageLogger { get; set; }

        public static void LoadAssemblies()
        {
            // A call made during or after a load returns at once, and only a call during a load is
            // logged.
            if (AssemblyLocator.isLoading || AssemblyLocator.isLoaded)
            {
                if (AssemblyLocator.isLoading)
                {
                    AssemblyLocator.AdditionalMessageLogger?.Invoke("INFO", "Already loading assemblies...");
                }
                return;
            }

            AssemblyLocator.isLoading = true;
            AssemblyLocator.AdditionalMessageLogger?.Invoke("INFO", "Starting load assemblies...");

            // Only the folder the application loads its assemblies from is searched, not its
            // subfolders: a web application's bin folder (its private bin path), else the
            // application folder itself.
            var binPath = AppDomain.CurrentDomain.RelativeSearchPath.IsBlank() ? AppDomain.CurrentDomain.BaseDirectory : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppDomain.CurrentDomain.RelativeSearchPath);
            var files = new ReadOnlyCollection<string>(Directory.EnumerateFiles(binPath, "*.dll", SearchOption.TopDirectoryOnly).ToArray());

            var assemblies = new List<Assembly>();

            foreach (var file in files)
            {
                try
                {
                    var fileName = Path.GetFileName(file);

                    // Both checks ignore case: "extensions.dll" counts as the extensions assembly,
                    // a name beginning with "jalnotec" is included, and any other dll is skipped
                    // without loading.
                    var isExtension = fileName.EqualsIgnoreCase("Extensions.dll");
                    var includeAssembly = fileName.StartsWithIgnoreCase("Jalnotec");
                    if (!isExtension && !includeAssembly)
                    {
                        continue;
                    }

                    // Extensions.dll is loaded from its exact path with LoadFile, while the
                    // prefixed assemblies use LoadFrom.
                    var assembly = isExtension ? Assembly.LoadFile(file) : Assembly.LoadFrom(file);
                    if (!includeAssembly && !isExtension)
                    {
                        continue;
                    }

                    // Extensions.dll is added here as well, so it is also among the potential
                    // dependency assemblies.
                    assemblies.Add(assembly);

                    if (!isExtension)
                    {
                        continue;
                    }

                    AssemblyLocator.extensionsAssembly = assembly;
                    var enableApplicationInsights = AssemblyLocator.extensionsAssembly.GetCustomAttributes<EnableApplicationInsightsAttribute>();
                }
                catch (Exception ex)
                {
                    // A file that fails to load is logged and skipped, and the loop continues with
                    // the next file.
                    var message = $"There was an exception trying to load the dll {file}: {ex.Message}";
                    LogHelper.ForType(typeof(AssemblyLocator)).Error(message, ex, nameof(AssemblyLocator));
                    AssemblyLocator.AdditionalMessageLogger?.Invoke("ERROR", message);
                }
            }

            // The dependency list holds only the files loaded above. allAssemblies is a snapshot
            // of every assembly in the domain at this moment, including framework assemblies.
            AssemblyLocator.potentialDependencyAssemblies = new ReadOnlyCollection<Assembly>(assemblies);
            AssemblyLocator.allAssemblies = new ReadOnlyCollection<Assembly>(AppDomain.CurrentDomain.GetAssemblies());

            // isLoaded is set before isLoading is cleared, so the early-return check at the top
            // never sees both flags false once a load has completed.
            AssemblyLocator.isLoaded = true;
            AssemblyLocator.isLoading = false;
            AssemblyLocator.AdditionalMessageLogger?.Invoke("INFO", "Finished load assemblies...");
        }

        /// <summary>
        /// The assembly already loaded in the application domain whose short name matches, case
        /// ignored, or null; lets a load that asked for another version use the loaded one.
        /// </summary>
        public static Assembly GetAssemblyByShortName(string shortName)
        {
            return AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(o => string.Equals(o.GetName().Name, shortName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The site's Extensions.dll, or null where there is none (or before loading finishes).
        /// </summary>
        public static Assembly GetExtensionsAssembly() => AssemblyLocator.extensionsAssembly;

        /// <summary>
        /// Builds a new provider from the current fields on every call; before loading, it holds
        /// null and two empty lists.
        /// </summary>
        internal static AssemblyProvider GetAssemblyProvider()
        {
            return new AssemblyProvider
            {
                ExtensionsAssembly = extensionsAssembly,
                Assemblies = AssemblyLocator.allAssemblies,
                PotentialDependencyAssemblies = AssemblyLocator.potentialDependencyAssemblies,
            };
        }
    }
}
