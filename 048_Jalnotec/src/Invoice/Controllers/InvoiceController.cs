/*
 * Serves an invoice as a PDF through an MVC route. GetPdf creates a memory stream, GeneratePdf
 * fills it, and the bytes go back shown inline under a file name built from the invoice number.
 * GeneratePdf fetches the invoice with its lines from the invoice service, maps it to
 * InvoiceModel, turns that into a dynamic object with display dates and the website's logo path
 * added, renders the InvoiceDetails view with it and writes the PDF into the stream it was given.
 */
using System.IO;
using System.Linq;
using System.Web.Mvc;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Invoice.Services;
using Jalnotec.Invoice.Services.Parameters;
using Jalnotec.Invoice.WebApi.V1.ApiModels;
using Jalnotec.Invoice.WebApi.V1.Mappers.Interfaces;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.WebFramework.Templating;

namespace Jalnotec.Invoice.Controllers
{
    /// <summary>
    /// The invoice as a PDF, as the order controller makes the order's: the invoice the service finds
    /// for the user, rendered through the "InvoiceDetails" PDF view. Written from its caller,
    /// PostShareInvoiceMapper, which attaches it when an invoice is shared.
    /// </summary>
    public class InvoiceController : BaseController
    {
        protected readonly IGetInvoiceMapper GetInvoiceMapper;
        protected readonly IInvoiceService InvoiceService;
        protected readonly IEmailTemplateRenderer EmailTemplateRenderer;
        protected readonly IWebsiteUtilities WebsiteUtilities;
        protected readonly IPdfGenerator PdfGenerator;
        protected readonly IPdfViewProvider PdfViewProvider;

        public InvoiceController(IUnitOfWorkFactory unitOfWorkFactory, IGetInvoiceMapper getInvoiceMapper, IInvoiceService invoiceService, IEmailTemplateRenderer emailTemplateRenderer, IWebsiteUtilities websiteUtilities, IPdfGenerator pdfGenerator, IPdfViewProvider pdfViewProvider)
          : base(unitOfWorkFactory)
        {
            this.GetInvoiceMapper = getInvoiceMapper;
            this.InvoiceService = invoiceService;
            this.EmailTemplateRenderer = emailTemplateRenderer;
            this.WebsiteUtilities = websiteUtilities;
            this.PdfGenerator = pdfGenerator;
            this.PdfViewProvider = pdfViewProvider;
        }

        [Route("invoice/getpdf")]
        public ActionResult GetPdf(string invoiceNumber)
        {
            using (var pdfStream = new MemoryStream())
            {
                // When the invoice cannot be fetched, GeneratePdf writes nothing, so the response
                // is an empty PDF body rather than an error.
                this.GeneratePdf(invoiceNumber, pdfStream);
                // The invoice number goes into the header unchanged, so invoice 1001 gives the
                // file name invoice_1001.pdf.
                Response.AppendHeader("Content-Disposition", "inline; filename=invoice_" + invoiceNumber + ".pdf");
                // A stream of the bytes, as the order's: Mono's response stream refuses to write an empty array.
                return File(new MemoryStream(pdfStream.ToArray()), "application/pdf");
            }
        }

        public void GeneratePdf(string invoiceNumber, Stream pdfStream)
        {
            var invoiceResult = this.InvoiceService.GetInvoice(new GetInvoiceParameter(invoiceNumber) { GetInvoiceLines = true });
            // Any result code other than Success returns at once and leaves pdfStream as it was;
            // no error reaches the caller.
            if (invoiceResult.ResultCode != ResultCode.Success)
            {
                return;
            }

            InvoiceModel invoice = this.GetInvoiceMapper.MapResult(invoiceResult, null);
            // A JSON round trip turns the typed model into a dynamic object, so the following
            // lines can add properties that InvoiceModel does not have for the template.
            dynamic invoiceModel = invoice.ToJson().ToExpando();
            // ToShortDateString uses the current thread culture's short date pattern, so both
            // display dates change format with the culture the request runs under.
            invoiceModel.InvoiceDateDisplay = invoice.InvoiceDate.ToShortDateString();
            invoiceModel.DueDateDisplay = invoice.DueDate.ToShortDateString();
            // The logo path is looked up for the current website, with the site's URI from
            // WebsiteUtilities, through the controller's own UnitOfWork.
            invoiceModel.LogoImagePath = this.UnitOfWork.GetTypedRepository<IWebsiteRepository>()
                .GetLogoImagePath(SiteContext.Current.WebsiteDto.Id, this.WebsiteUtilities.WebsiteUri(SiteContext.Current.WebsiteDto));

            var html = this.EmailTemplateRenderer.Render(this.PdfViewProvider.GetView("InvoiceDetails"), invoiceModel);
            // GetAwaiter().GetResult() blocks the request thread until the whole PDF is written,
            // and rethrows the task's first exception as it is rather than wrapped in an
            // AggregateException.
            this.PdfGenerator.GeneratePdfAsync(html, pdfStream).GetAwaiter().GetResult();
        }
    }
}
