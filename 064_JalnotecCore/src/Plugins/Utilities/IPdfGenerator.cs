/*
 * Declares an asynchronous, singleton-lifetime PDF service. Three overloads take one HTML string
 * and a target stream, and one takes a list of documents. ReadPdfAsync takes a URL and a
 * cancellation token and returns a string.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Utilities
{
    public interface IPdfGenerator : ISingletonLifetime
    {
        Task GeneratePdfAsync(string html, Stream stream);

        Task GeneratePdfAsync(string html, Stream stream, string baseUrl, bool usePrintStyles);

        Task GeneratePdfAsync(string html, Stream stream, PdfGeneratorOptions printOptions);

        Task GeneratePdfsAsync(List<string> documents, Stream stream, PdfGeneratorOptions printOptions);

        Task<string> ReadPdfAsync(string url, CancellationToken cancellationToken);
    }
}
