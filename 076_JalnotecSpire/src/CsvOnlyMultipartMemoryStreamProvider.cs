using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using Jalnotec.Common.Extensions;

namespace Jalnotec.Spire
{
    /// <summary>
    /// A multipart memory stream provider that only accepts CSV files.
    /// </summary>
    internal class CsvOnlyMultipartMemoryStreamProvider : MultipartMemoryStreamProvider
    {
        public override Stream GetStream(HttpContent parent, HttpContentHeaders headers)
        {
            // Multipart allows a content disposition with a non-file name. Defensive programming
            // says we can't trust that this won't be the case though.
            var fileName = headers.ContentDisposition?.FileName;
            // The file name may be quoted or escaped in the header, so it is unescaped and its
            // quotes stripped before the extension check. Only the text after the last dot counts,
            // case-insensitively, so "a.CSV" passes and "a.csv.exe" does not.
            if (fileName == null || !Regex.Unescape(fileName).Replace("\"", string.Empty).Split('.').Last().EqualsIgnoreCase("csv"))
            {
                // Rejected parts are read into Stream.Null and discarded rather than failing the
                // whole upload.
                return Stream.Null;
            }

            return base.GetStream(parent, headers);
        }
    }
}
