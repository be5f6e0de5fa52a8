/*
 * At startup on Windows, copies three native libraries from the site's Bin folder into ASP.NET's
 * code-generation directory and loads each into the process with LoadLibrary. Run resolves the Bin
 * path and hands it to LoadNativeAssembliesForWebsite, which picks the folder for the process
 * bitness and passes each file through LoadFile. LoadFile copies the file and then
 * LoadNativeAssembly maps it, throwing on a missing source file or a failed load.
 */
namespace Jalnotec.Git
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Web.Http;
    using System.Web.Hosting;
    using System.Web;
    using Jalnotec.Common.Logging;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Interfaces.BootStrapper;
    using Owin;
    using IAppBuilder = Owin.IAppBuilder;

    /// <summary>
    /// The order value of 1 places this task among the other bootstrapper startup tasks.
    /// </summary>
    [BootStrapperOrder(1)]
    public class GitTypeLoader : IStartupTask
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr LoadLibrary(string libname);

        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            // kernel32 and the Windows DLLs under Bin/lib/win32 exist only on Windows; elsewhere
            // LibGit2Sharp loads its own native library.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;
            // MapPath turns the virtual ~/Bin into the physical folder on disk.
            LoadNativeAssembliesForWebsite(HostingEnvironment.MapPath("~/Bin"));
        }

        public void LoadNativeAssembliesForWebsite(string rootApplicationPath)
        {
            // A 64-bit process has an IntPtr.Size of 8 and gets "lib\win32\x64\", while a 32-bit
            // process has 4 and gets "lib\win32\x86\".
            var architecturePath = $"lib\\win32\\{(IntPtr.Size > 4 ? "x64\\" : "x86\\")}";
            var libGit2SharpNativeLibraryPath = Path.Combine(rootApplicationPath, architecturePath);
            var destinationPath = Path.Combine(HttpRuntime.CodegenDir, architecturePath);
            Directory.CreateDirectory(destinationPath);

            // zlib and libssh2 are loaded before the third library, and Windows reuses a DLL
            // already loaded in the process when a later one imports it by name.
            LoadFile(Path.Combine(libGit2SharpNativeLibraryPath, "zlib.dll"), destinationPath);

            LoadFile(Path.Combine(libGit2SharpNativeLibraryPath, "libssh2.dll"), destinationPath);

            LoadFile(Path.Combine(libGit2SharpNativeLibraryPath, "git2-ssh-baa87df.dll"), destinationPath);
        }

        private void LoadFile(string filePath, string destinationPath)
        {
            if (!File.Exists(filePath))
                throw new ArgumentException("There was no file found at " + filePath);
            var destFileName = Path.Combine(destinationPath, Path.GetFileName(filePath));
            LogHelper.For(this).Debug($"Copying the file {filePath} to {destFileName}");
            // An existing copy is kept, not overwritten, so later startups load the file copied
            // earlier.
            if (!File.Exists(destFileName))
                File.Copy(filePath, destFileName);
            LoadNativeAssembly(destFileName);
        }

        private void LoadNativeAssembly(string assemblyPath)
        {
            LogHelper.For(this).Debug("Loading Library: " + assemblyPath);
            // LoadLibrary returns zero on failure. SetLastError=true on the import lets
            // GetLastWin32Error report the Windows error code.
            if (LoadLibrary(assemblyPath) == IntPtr.Zero)
                throw new Exception(string.Format("Error loading {0} (ErrorCode: {1})",
                    assemblyPath, Marshal.GetLastWin32Error()));
        }
    }
}
