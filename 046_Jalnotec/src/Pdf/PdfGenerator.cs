/*
 * Renders HTML to an A4 PDF written into a caller's stream, and downloads a PDF from a URL to
 * return its extracted text. The two-argument render overload reads the current HTTP request to
 * find a base URL for relative resources, then defers to the full overload. Both the render and
 * read paths set the license key before touching the library. Rendering routes through the system
 * default proxy when one applies, reformatted by GetProxy.
 */
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Jalnotec.Common.Helpers;
using IronPdf;

namespace Jalnotec.Pdf
{
    public class PdfGenerator : IPdfGenerator, ISingletonLifetime, IInternalPdfGenerator
    {
        private const string Key = "IRONPDF-LICENSE-KEY-PLACEHOLDER";
        public Task GeneratePdfAsync(string html, System.IO.Stream stream)
        {
            string actualUrl = HttpContextProvider.Current.HttpContext.Request.ActualUrl().GetLeftPart(UriPartial.Authority);

            return GeneratePdfAsync(html, stream, actualUrl, false);
        }

        public async Task GeneratePdfAsync(string html, System.IO.Stream stream, string baseUrl, bool usePrintStyles)
        {
            IronPdf.License.LicenseKey = Key;

            HtmlToPdf renderer = new HtmlToPdf
            {
                PrintOptions =
                {
                    PaperSize = PdfPrintOptions.PdfPaperSize.A4,
                    MarginTop = 15,
                    MarginRight = 15,
                    MarginBottom = 15,
                    MarginLeft = 15
                }
            };

            // Print selects the stylesheet's print media rules; otherwise screen rules apply.
            renderer.PrintOptions.CssMediaType = usePrintStyles ? PdfPrintOptions.PdfCssMediaType.Print : PdfPrintOptions.PdfCssMediaType.Screen;

            var proxy = GetProxy();
            var document = renderer.RenderHtmlAsPdf(html, baseUrl, proxy);

            await document.Stream.CopyToAsync(stream);
            // Rewinds so the caller reads from the start. This requires a seekable stream.
            stream.Position = 0;
        }

        public async Task<string> ReadPdfAsync(string url, CancellationToken cancellationToken)
        {
            IronPdf.License.LicenseKey = Key;
            var httpClientProvider = new HttpClientProvider();

            // Null or empty URL yields null with no request made.
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }

            var uri = new Uri(url);
            var baseUri = new Uri(uri.GetLeftPart(UriPartial.Authority));

            // A non-success status throws here instead of parsing the body.
            using (var response = await httpClientProvider.GetHttpClient(baseUri).GetAsync(uri, cancellationToken))
            {
                response.EnsureSuccessStatusCode();

                return new PdfDocument(await response.Content.ReadAsStreamAsync()).ExtractAllText();
            }
        }

        private static string GetProxy()
        {
            var proxyUri = WebRequest.DefaultWebProxy.GetProxy(new Uri("http://google.com/"));

            // A null result, or the probe URL echoed back, means no proxy, so rendering goes
            // direct.
            if (proxyUri == null || proxyUri.AbsoluteUri.EqualsIgnoreCase("http://google.com/"))
            {
                return null;
            }

            var proxy = proxyUri.AbsoluteUri;

            if (!proxy.Contains("@"))
            {
                proxy = proxyUri.Scheme + "://:@" + proxyUri.Host + ":" + proxyUri.Port;
            }

            return proxy;
        }
    }
}
