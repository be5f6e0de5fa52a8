/*
 * Serves a PDF carried inside a punch-out order request as base64 text in its extrinsic named
 * pdfattachment. Both actions load the request by id and throw ArgumentException when it is
 * absent. One reports as JSON whether a non-empty PDF is present; the other decodes it and streams
 * it to the browser. The two protected virtual helpers do the lookup and the decoding, and can be
 * overridden together.
 */
namespace Jalnotec.Admin.Controllers
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Web.Mvc;
    using Jalnotec.Admin.Attributes;
    using Jalnotec.Common.Logging;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    [DependencyName("Admin:PunchOut"), AdminAuthorization]
    public class PunchOutController : Controller
    {
        protected readonly IUnitOfWork UnitOfWork;

        public PunchOutController(IUnitOfWorkFactory unitOfWorkFactory)
        {
            // One unit of work is taken per controller instance and shared by both actions.
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        [HttpGet]
        public ActionResult PunchOutOrderRequestHasPdfDocument(Guid punchOutOrderRequestId)
        {
            var punchOutOrderRequest = this.UnitOfWork.GetRepository<PunchOutOrderRequest>().Get(punchOutOrderRequestId);
            if (punchOutOrderRequest == null)
            {
                var errorMessage = string.Format("PunchOutOrderRequest with id {0} not found.", punchOutOrderRequestId);
                throw new ArgumentException(errorMessage);
            }

            var base64Pdf = this.GetBase64PdfFromPunchOutOrderRequest(punchOutOrderRequest);
            return this.JsonResult(!string.IsNullOrEmpty(base64Pdf), JsonRequestBehavior.AllowGet);
        }

        [HttpGet]
        public ActionResult GetPunchOutOrderRequestPdfDocument(Guid punchOutOrderRequestId)
        {
            var punchOutOrderRequest = this.UnitOfWork.GetRepository<PunchOutOrderRequest>().Get(punchOutOrderRequestId);
            if (punchOutOrderRequest == null)
            {
                var errorMessage = string.Format("PunchOutOrderRequest with id {0} not found.", punchOutOrderRequestId);
                throw new ArgumentException(errorMessage);
            }

            var base64Pdf = this.GetBase64PdfFromPunchOutOrderRequest(punchOutOrderRequest);
            // An empty value counts as no document, matching the check in
            // PunchOutOrderRequestHasPdfDocument.
            if (string.IsNullOrEmpty(base64Pdf))
            {                
                var errorMessage = string.Format("PunchOutOrderRequest with id {0} does not contain a pdf document.", punchOutOrderRequestId);
                throw new ArgumentException(errorMessage);
            }

            var pdfMemortStream = this.GetPdfMemortStreamFromBase64Pdf(base64Pdf);

            // inline asks the browser to show the PDF rather than save it; the file name is always
            // file.pdf.
            this.Response.AddHeader("content-disposition", "inline; filename=file.pdf");

            return new FileStreamResult(pdfMemortStream, "application/pdf");
        }

        protected virtual string GetBase64PdfFromPunchOutOrderRequest(PunchOutOrderRequest punchOutOrderRequest)
        {
            // Name is matched case-insensitively and the first match wins if several exist; no
            // match gives an empty string, never null.
            return punchOutOrderRequest.PunchOutOrderRequestExtrinsics.FirstOrDefault(o => o.Name.Equals("pdfattachment", StringComparison.OrdinalIgnoreCase))?.Value ?? string.Empty;            
        }

        protected virtual MemoryStream GetPdfMemortStreamFromBase64Pdf(string base64Pdf)
        {
            // Throws FormatException when the text is not valid base64.
            var bytes = Convert.FromBase64String(base64Pdf);
            var stream = new MemoryStream();
            stream.Write(bytes, 0, bytes.Length);
            // Rewinds the stream after writing; left at the end, the response would read zero
            // bytes.
            stream.Position = 0;
            return stream;
        }
    }
}
