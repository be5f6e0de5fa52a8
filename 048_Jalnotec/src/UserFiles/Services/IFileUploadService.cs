using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.UserFiles.Parameters;

namespace Jalnotec.UserFiles.Services
{
    /// <summary>
    /// An implementation of the service that processes uploaded files, mapping them to their respective file type.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" />.
    /// </remarks>
    [DependencyInterceptable]
    public interface IFileUploadService : IDependency
    {
        /// <summary>
        /// Returns nothing, so callers learn of failures only through exceptions.
        /// </summary>
        void ProcessUploadedFiles(ProcessFilesParameter parameter);
    }
}
