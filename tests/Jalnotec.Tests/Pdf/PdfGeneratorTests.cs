namespace Jalnotec.Tests.Pdf
{
    using System.IO;
    using System.Text;
    using Jalnotec.Common.Helpers;
    using Jalnotec.IronPdf;
    using Xunit;

    /// <summary>
    /// An order's PDF as the start sets up its generator (046's IronPdfStartup): the rendered HTML
    /// becomes a PDF document that holds the order's text.
    /// </summary>
    public class PdfGeneratorTests
    {
        [Fact]
        public void GeneratePdf_AfterTheStartup_WritesAPdfOfTheHtmlsText()
        {
            new IronPdfStartup().Run(null, null);

            using (var stream = new MemoryStream())
            {
                new PdfGenerator().GeneratePdfAsync("<html><head><style>p { color: red }</style></head><body><h1>Order WEB1001</h1><table><tr><td>Widget</td><td>2 &amp; more</td></tr></table></body></html>", stream, "http://localhost/", false).GetAwaiter().GetResult();

                Assert.Equal(0, stream.Position);
                Assert.StartsWith("%PDF-", Encoding.ASCII.GetString(stream.ToArray(), 0, 5));
                var text = new global::IronPdf.PdfDocument(stream).ExtractAllText();
                Assert.Contains("Order WEB1001", text);
                Assert.Contains("Widget 2 & more", text);
                Assert.DoesNotContain("color", text);
                Assert.NotNull(PdfGeneratorHelper.PdfGenerator);
            }
        }
    }
}
