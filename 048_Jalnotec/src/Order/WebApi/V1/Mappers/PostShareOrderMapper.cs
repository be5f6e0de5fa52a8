/*
 * Supplies the PDF for sharing an order. It resolves the order controller through the dependency
 * locator and lets the controller write the order PDF into a new memory stream, which it returns.
 */
using System.IO;
using System.Net.Http;
using Jalnotec.Common.Dependencies;
using Jalnotec.Email.WebApi.V1.ApiModels;
using Jalnotec.Email.WebApi.V1.Mappers;
using Jalnotec.Order.Controllers;
using Jalnotec.Order.WebApi.V1.ApiModels;

namespace Jalnotec.Order.WebApi.V1.Mappers
{
    public class PostShareOrderMapper : PostShareEntityMapper
    {
        protected override MemoryStream GetPdfFile(ShareEntityModel shareEntityModel)
        {
            var orderController = DependencyLocator.Current.GetInstance<OrderController>();

            var outputStream = new MemoryStream();
            // STEmail and STPostalCode are read only when the model is a ShareOrderModel; for any
            // other model both are passed as null.
            var email = (shareEntityModel as ShareOrderModel)?.STEmail;
            var postalCode = (shareEntityModel as ShareOrderModel)?.STPostalCode;

            orderController.GeneratePdf(shareEntityModel.EntityId, email, postalCode, outputStream);

            return outputStream;
        }
    }
}
