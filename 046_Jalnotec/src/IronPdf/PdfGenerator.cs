/*
 * Renders HTML into PDF through IronPdf and pulls text out of PDFs fetched over HTTP. The
 * two-argument overload takes its base URL from the current request and hands off to the
 * four-argument one, which uses fixed A4 settings. The options overload wraps its single document
 * into the multi-document path. Both rendering paths route through the system's default proxy and
 * rewind the output stream.
 */
namespace Jalnotec.IronPdf
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Web;
    using global::IronPdf;
    using Common.Extensions;
    using Common.Helpers;
    using Common.HttpUtilities;
    using Core.Interfaces.Dependency;
    using Core.Plugins.Utilities;

    public class PdfGenerator : IPdfGenerator, ISingletonLifetime, IInternalPdfGenerator
	{
		private const string Key = @"IRONPDF-LICENSE-KEY-PLACEHOLDER";

        public static void SetLicenseKey()
		{
			global::IronPdf.License.LicenseKey = PdfGenerator.Key;
		}

		/// <summary>
		/// Needs an active HTTP context, since the base URL for resolving relative links in the
		/// HTML is the current request's scheme, host and port. Screen styles are used.
		/// </summary>
		public Task GeneratePdfAsync(string html, System.IO.Stream stream)
		{
			HttpContextBase httpContext = HttpContextProvider.Current.HttpContext;
			if (httpContext == null)
			{
				throw new ArgumentException("HttpContext is null");
			}

			string url = httpContext.Request.ActualUrl().GetLeftPart(UriPartial.Authority);
			return GeneratePdfAsync(html, stream, url, false);
		}

        public async Task GeneratePdfAsync(string html, System.IO.Stream stream, string baseUrl, bool usePrintStyles)
        {
            // Fixed A4 page with 15 mm margins on every side; usePrintStyles picks the CSS media
            // type the page is laid out for.
            var renderer = new HtmlToPdf();
            renderer.PrintOptions.PaperSize = PdfPrintOptions.PdfPaperSize.A4;
            renderer.PrintOptions.MarginTop = 15;
            renderer.PrintOptions.MarginRight = 15;
            renderer.PrintOptions.MarginBottom = 15;
            renderer.PrintOptions.MarginLeft = 15;
            renderer.PrintOptions.CssMediaType = usePrintStyles ? PdfPrintOptions.PdfCssMediaType.Print : PdfPrintOptions.PdfCssMediaType.Screen;

            var proxy = GetProxy();
            var document = renderer.RenderHtmlAsPdf(html, baseUrl, proxy);

            // Copies the PDF into the caller's stream, then rewinds it so the caller reads from
            // the start; setting Position throws on a stream that cannot seek.
            await document.Stream.CopyToAsync(stream);
            stream.Position = 0;
        }

        public Task GeneratePdfAsync(string html, System.IO.Stream stream, PdfGeneratorOptions printOptions)
        {
            return GeneratePdfsAsync(new List<string> { html }, stream, printOptions);
        }

        /// <summary>
        /// Each document on pages of its own, in one PDF; the margins (pixels, at 96 to the inch) and
        /// the paper's width and height (inches) when given, else A4 with 15 mm margins.
        /// </summary>
        public async Task GeneratePdfsAsync(List<string> documents, System.IO.Stream stream, PdfGeneratorOptions printOptions)
        {
            var renderer = new HtmlToPdf();
            renderer.PrintOptions.PaperSize = PdfPrintOptions.PdfPaperSize.A4;
            // Pixels become millimetres at 25.4 mm per 96 pixels, so 48 px gives 12.7 mm; a null
            // margin makes the product null, and that side falls back to 15 mm.
            renderer.PrintOptions.MarginTop = printOptions.PageMarginTop * 25.4 / 96 ?? 15;
            renderer.PrintOptions.MarginRight = printOptions.PageMarginRight * 25.4 / 96 ?? 15;
            renderer.PrintOptions.MarginBottom = printOptions.PageMarginBottom * 25.4 / 96 ?? 15;
            renderer.PrintOptions.MarginLeft = printOptions.PageMarginLeft * 25.4 / 96 ?? 15;
            // A custom size replaces the A4 set above, while the computed margins stay.
            if (printOptions.PageWidthAndHeight != null)
            {
                renderer.PrintOptions.SetCustomPaperSizeInInches(printOptions.PageWidthAndHeight.Item1, printOptions.PageWidthAndHeight.Item2);
            }

            renderer.PrintOptions.CssMediaType = printOptions.UsePrintStyles ? PdfPrintOptions.PdfCssMediaType.Print : PdfPrintOptions.PdfCssMediaType.Screen;

            var proxy = GetProxy();
            // Each document is rendered with the same settings, base URL and proxy, then merged in
            // list order into a single PDF.
            var document = global::IronPdf.PdfDocument.Merge(documents.Select(o => renderer.RenderHtmlAsPdf(o, printOptions.BaseUrl, proxy)).ToList());

            await document.Stream.CopyToAsync(stream);
            stream.Position = 0;
        }

        /// <summary>
        /// Returns null for a null or empty URL; any other URL must be absolute, since the Uri
        /// constructor rejects relative strings.
        /// </summary>
        public async Task<string> ReadPdfAsync(string url, CancellationToken cancellationToken)
        {
            var httpClientProvider = new HttpClientProvider();

            if (string.IsNullOrEmpty(url))
            {
                return null;
            }

            var absoluteUrl = new Uri(url);
            // The HTTP client is chosen by the URL's scheme, host and port alone.
            var authority = new Uri(absoluteUrl.GetLeftPart(UriPartial.Authority));

            using (var response = await httpClientProvider.GetHttpClient(authority).GetAsync(absoluteUrl, cancellationToken))
            {
                // A non-success status code throws here, before any PDF parsing.
                response.EnsureSuccessStatusCode();
                var document = new global::IronPdf.PdfDocument(await response.Content.ReadAsStreamAsync());
                var content = document.ExtractAllText();

                return content;
            }
        }

        /// <summary>
        /// Asks the default system proxy which proxy it would use for a fixed probe address; a null
        /// answer, or the probe itself coming back, means no proxy is in use.
        /// </summary>
        private static string GetProxy()
        {
            var defaultProxy = WebRequest.DefaultWebProxy.GetProxy(new Uri("http://google.com/"));
            if (defaultProxy == null || defaultProxy.AbsoluteUri.EqualsIgnoreCase("http://google.com/"))
            {
                // No proxy found.
                return null;
            }

            var proxy = defaultProxy.AbsoluteUri;
            if (!proxy.Contains("@"))
            {
                proxy = $"{defaultProxy.Scheme}://:@{defaultProxy.Host}:{defaultProxy.Port}";
            }

            return proxy;
        }
    }
}
