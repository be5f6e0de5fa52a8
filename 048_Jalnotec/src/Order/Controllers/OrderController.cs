/*
 * Serves an order as an inline PDF. GetPdf creates an in-memory stream, and GeneratePdf fills it.
 * GeneratePdf looks up the order by number, ship-to email and postal code, then maps it and turns
 * it into a dynamic object. It adds display strings and the site logo path, renders the
 * "OrderDetails" view and writes the resulting PDF into the stream. If the lookup fails, nothing
 * is written and the response carries no PDF bytes.
 */
using System;
using System.IO;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Order.Services;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.WebApi.V1.ApiModels;
using Jalnotec.Order.WebApi.V1.Mappers.Interfaces;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.WebFramework.Templating;
using System.Web.Mvc;

namespace Jalnotec.Order.Controllers
{
    public class OrderController : BaseController
    {
        protected readonly IGetOrderMapper GetOrderMapper;
        protected readonly IOrderService OrderService;
        protected readonly IEmailTemplateRenderer EmailTemplateRenderer;
        protected readonly IWebsiteUtilities WebsiteUtilities;
        protected readonly IPdfGenerator PdfGenerator;
        protected readonly IPdfViewProvider PdfViewProvider;

        /// <summary>
        /// The unit of work factory goes to the base class, and GeneratePdf reads the website
        /// repository through the base class's UnitOfWork.
        /// </summary>
        public OrderController(IUnitOfWorkFactory unitOfWorkFactory, IGetOrderMapper getOrderMapper, IOrderService orderService, IEmailTemplateRenderer emailTemplateRenderer, IWebsiteUtilities websiteUtilities, IPdfGenerator pdfGenerator, IPdfViewProvider prdViewProvider)
          : base(unitOfWorkFactory)
        {
            this.GetOrderMapper = getOrderMapper;
            this.OrderService = orderService;
            this.EmailTemplateRenderer = emailTemplateRenderer;
            this.WebsiteUtilities = websiteUtilities;
            this.PdfGenerator = pdfGenerator;
            this.PdfViewProvider = prdViewProvider;
        }

        [Route("order/getpdf")]
        public ActionResult GetPdf(string orderNumber, string stEmail, string stPostalCode)
        {
            using (var pdfStream = new MemoryStream())
            {
                // On a failed lookup, this returns without writing, so pdfStream stays empty.
                this.GeneratePdf(orderNumber, stEmail, stPostalCode, pdfStream);

                // For an order number "1234", the file name is "order_1234.pdf".
                var fileName = "order_" + orderNumber + ".pdf";
                Response.AppendHeader("Content-Disposition", "inline; filename=" + fileName);
                // ToArray copies the bytes before the using block disposes the stream; a stream of them, as
                // Mono's response stream refuses to write an empty array (an order not found: no PDF).
                return File(new MemoryStream(pdfStream.ToArray()), "application/pdf");
            }
        }

        public void GeneratePdf(string orderNumber, string stEmail, string stPostalCode, Stream pdfStream)
        {
            // Order lines and shipments are requested because the loops further down and the
            // template iterate over them.
            var orderResult = this.OrderService.GetOrder(new GetOrderParameter(orderNumber) { GetOrderLines = true, GetShipments = true, STPostalCode = stPostalCode, STEmail = stEmail });
            // Any result code other than Success ends quietly and leaves the caller's stream
            // untouched.
            if (orderResult.ResultCode != ResultCode.Success)        
            {
                return;
            }

            OrderModel order = GetOrderMapper.MapResult(orderResult, null);

            var templateName = this.PdfViewProvider.GetView("OrderDetails");

            // Going through JSON into an expando lets display-only properties be attached that
            // OrderModel does not have.
            dynamic orderModel = order.ToJson().ToExpando();

            decimal totalDiscount = this.GetTotalDiscount(order);

            // A total of 12.5 shows as "12.50", while zero or a negative total shows as an empty
            // string.
            orderModel.TotalDiscountDisplay = totalDiscount > 0M ? totalDiscount.ToString("0.00") : string.Empty;
            orderModel.OrderDateDisplay = order.OrderDate.ToShortDateString();
            // A missing requested delivery date becomes an empty string rather than null.
            orderModel.RequestedDeliveryDate = order.RequestedDeliveryDateDisplay?.ToShortDateString() ?? string.Empty;

            var rootUri = this.WebsiteUtilities.WebsiteUri(SiteContext.Current.WebsiteDto);
            var logoUrlResult = this.UnitOfWork.GetTypedRepository<IWebsiteRepository>().GetLogoImagePath(SiteContext.Current.WebsiteDto.Id, rootUri);
            orderModel.LogoImagePath = logoUrlResult;

            foreach (dynamic shipment in orderModel.ShipmentPackages)
            {
                // After the JSON round trip, ShipmentDate is converted back to a DateTime before
                // it is formatted.
                shipment.ShipmentDateDisplay = Convert.ToDateTime(shipment.ShipmentDate).ToShortDateString();
            }

            foreach (dynamic line in orderModel.OrderLines)
            {
                // The format keeps up to four decimals and drops trailing zeros, so 2.5000 shows
                // as "2.5" and 3 shows as "3".
                line.QtyOrderedDisplay = line.QtyOrdered.ToString("0.####");
                line.QtyShippedDisplay = line.QtyShipped.ToString("0.####");
            }

            var emailBody = EmailTemplateRenderer.Render(templateName, orderModel);
            // This blocks until generation finishes, so the stream is complete before GetPdf
            // copies it.
            PdfGenerator.GeneratePdfAsync(emailBody, pdfStream).GetAwaiter().GetResult();
        }

        private decimal GetTotalDiscount(OrderModel order)
        {
            // A promotion with a null Amount counts as 0, and an AmountOffOrder of 5 plus a
            // PercentOffShipping of 2.50 sums to 7.50.
            return order.OrderPromotions.Where(
                o => o.PromotionResultType == "AmountOffOrder" || o.PromotionResultType == "PercentOffOrder" ||
                     o.PromotionResultType == "AmountOffShipping" || o.PromotionResultType == "PercentOffShipping").Sum(
                o => o.Amount.GetValueOrDefault());
        }
    }
}
