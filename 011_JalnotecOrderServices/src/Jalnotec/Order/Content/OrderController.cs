/*
 * MVC controller that renders one order as a PDF. GeneratePdf loads the order with its lines and
 * shipments, maps it to the API model, renders the themed OrderDetails view and writes the PDF
 * into a stream; GetPdf buffers that stream and returns it inline.
 */
using System.IO;
using System.Net.Http;
using System.Web.Mvc;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Order.Services;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;
using Jalnotec.Order.WebApi.V1.ApiModels;
using Jalnotec.Order.WebApi.V1.Mappers.Interfaces;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.WebFramework.Theming;

namespace Jalnotec.Order.Content
{
    public class OrderController : BaseController
    {
        protected readonly IGetOrderMapper GetOrderMapper;
        protected readonly IOrderService OrderService;
        protected readonly IThemedFileLocator ThemedFileLocator;

        public OrderController(
            IUnitOfWorkFactory unitOfWorkFactory,
            IGetOrderMapper getOrderMapper,
            IOrderService orderService,
            IThemedFileLocator themedFileLocator) : base(unitOfWorkFactory)
        {
            this.GetOrderMapper = getOrderMapper;
            this.OrderService = orderService;
            this.ThemedFileLocator = themedFileLocator;
        }

        /// <summary>
        /// Leaves the mapper, service and locator null, so the PDF actions need the injecting
        /// constructor.
        /// </summary>
        public OrderController()
        {
        }

        public ActionResult GetPdf(string orderNumber)
        {

                using (var pdfStream = new MemoryStream())
                {
                    this.GeneratePdf(orderNumber, pdfStream);

                    var bytes = pdfStream.ToArray();

                    var formattedFilename = "order_" + orderNumber + ".pdf";
                    // Inline lets the browser display the PDF; order number 12345 gives the
                    // filename order_12345.pdf.
                    this.Response.AppendHeader("Content-Disposition", "inline; filename=" + formattedFilename);
                    return File(bytes, "application/pdf");
                }

        }

        public void GeneratePdf(string orderNumber, Stream pdfStream)
        {
            var orderResult = this.OrderService.GetOrder(new GetOrderParameter(orderNumber) { GetOrderLines = true, GetShipments = true });
            var model = this.GetOrderMapper.MapResult(orderResult, null);
            // When this instance has no ControllerContext, a newly created controller's context
            // supplies the route data and the rendering context.
            var controller = this.ControllerContext ?? ViewRenderer.CreateController<OrderController>().ControllerContext;

            var renderer = new ViewRenderer(controller);

            var orderDetailsView = this.ThemedFileLocator.FindViewInCurrentTheme("OrderDetails", controller.RouteData);

            // The rendered view output is turned into a PDF and written to pdfStream, which the
            // caller owns and disposes.
            PdfGeneratorHelper.GeneratePdf(renderer.RenderView(orderDetailsView, model), pdfStream);
        }
    }
}
