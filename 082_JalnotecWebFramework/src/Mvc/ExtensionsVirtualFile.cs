namespace Jalnotec.WebFramework.Mvc
{
    using System.IO;
    using System.Web.Hosting;

    /// <summary>
    /// An extensions virtual file.
    /// </summary>
    public class ExtensionsVirtualFile : VirtualFile
    {
        /// <summary>
        /// Reads are passed to the provider. This class holds only the path and the provider.
        /// </summary>
        protected readonly ILegacyExtensionsFileProvider LegacyExtensionsFileProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensionsVirtualFile"/> class.
        /// </summary>
        /// <param name="virtualPath">The virtual path.</param>
        /// <param name="legacyExtensionsFileProvider">The legacy extension file provider.</param>
        public ExtensionsVirtualFile(string virtualPath, ILegacyExtensionsFileProvider legacyExtensionsFileProvider) : base(virtualPath)
        {
            this.LegacyExtensionsFileProvider = legacyExtensionsFileProvider;
        }

        /// <inheritdoc />
        public override Stream Open()
        {
            // Each call opens a new stream from the provider, and the caller owns and must close
            // it.
            return this.LegacyExtensionsFileProvider.Open(this.VirtualPath);
        }
    }
}
