/*
 * Supplies the PDF used when an invoice is shared by email. It resolves the invoice controller
 * from the dependency locator and has it write the PDF for the entity id into a new memory stream.
 */
namespace Jalnotec.Invoice.WebApi.V1.Mappers
{
    using System.IO;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Email.WebApi.V1.ApiModels;
    using Jalnotec.Email.WebApi.V1.Mappers;
    using Jalnotec.Invoice.Controllers;

    public class PostShareInvoiceMapper : PostShareEntityMapper
    {
        protected override MemoryStream GetPdfFile(ShareEntityModel shareEntityModel)
        {
            var invoiceController = DependencyLocator.Current.GetInstance<InvoiceController>();
            var memoryStream = new MemoryStream();
            invoiceController.GeneratePdf(shareEntityModel.EntityId, memoryStream);
            // The stream is returned undisposed, as GeneratePdf left it, and the caller owns it.
            return memoryStream;
        }
    }
}
