/*
 * Declares an asynchronous, cancellable conversion of a translations file stream into a stream for
 * integration import.
 */
namespace Jalnotec.Spire.Services
{
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface ITranslationsFileConverter : IDependency
    {
        Task<Stream> ConvertFileForIntegrationImportAsync(Stream fileStream, CancellationToken cancellationToken);
    }
}
