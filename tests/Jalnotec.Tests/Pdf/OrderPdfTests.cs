/*
 * Tests the order and invoice controllers' GeneratePdf with the real mapper, unit of work factory
 * and email template renderer from TestDatabase.Locator, and Moq mocks for the service, the PDF
 * view provider, the website utilities and the PDF generator. The generator mock keeps each HTML
 * string it receives instead of making a PDF, so the tests compare the rendered template text.
 * Both tests make the locator's shared "NonHttpSiteContextService" mock return their own site
 * context. Dispose resets that mock after each test so one test's setup does not carry into the
 * next.
 */
namespace Jalnotec.Tests.Pdf
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading.Tasks;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Invoice.Controllers;
    using Jalnotec.Invoice.Services;
    using Jalnotec.Invoice.Services.Parameters;
    using Jalnotec.Invoice.Services.Results;
    using Jalnotec.Invoice.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Order.Controllers;
    using Jalnotec.Order.Services;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;
    using Jalnotec.Order.WebApi.V1.Mappers;
    using Jalnotec.Order.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Tests.Data;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Templating;
    using Moq;
    using Xunit;

    /// <summary>
    /// An order's PDF (048's OrderController, order/getpdf): the order found by its number and the ship-to's
    /// email and postal code, mapped as the API maps it, rendered through the PDF view's template for the PDF generator; an order not found renders none.
    /// An invoice's the same way (048's InvoiceController, invoice/getpdf).
    /// </summary>
    public class OrderPdfTests : IDisposable
    {
        /// <summary>
        /// Reset clears the setups and recorded calls of the shared mock; the mock itself stays
        /// registered in the locator.
        /// </summary>
        public void Dispose() => Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Reset();

        [Fact]
        public void AnOrdersPdf_IsRenderedFromItsNumberAndTotal_AndAnOrderNotFoundGivesNone()
        {
            // Runs the order mapper startup task, with null for both arguments, before the
            // controller uses the locator's IGetOrderMapper.
            new OrderMapperStartupTask().Run(null, null);
            var siteContext = new Mock<ISiteContext>();
            // The site context's language has CurrencyPositioning "Left", and the expected output
            // puts the symbol first, as in "$190.00".
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { Id = Guid.NewGuid(), DomainName = "shop.example", CmsType = "Classic" });
            siteContext.Setup(o => o.LanguageDto).Returns(new LanguageDto { Id = Guid.NewGuid(), LanguageCode = "en-us", CurrencyPositioning = "Left" });
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            var orders = new Mock<IOrderService>();
            // Fallback: any parameter not matched below gets an error result; Moq tries later
            // setups first, so the specific match wins.
            orders.Setup(o => o.GetOrder(It.IsAny<GetOrderParameter>())).Returns(new GetOrderResult { ResultCode = ResultCode.Error });
            // Only order number Z000042 with order lines requested and ship-to postal code 55401
            // returns the order.
            orders.Setup(o => o.GetOrder(It.Is<GetOrderParameter>(p => p.OrderNumber == "Z000042" && p.GetOrderLines && p.STPostalCode == "55401")))
                .Returns(new GetOrderResult { Currency = new Currency { CurrencyCode = "USD", CurrencySymbol = "$" }, OrderHistory = new OrderHistory { WebOrderNumber = "Z000042", OrderDate = DateTime.Now, OrderTotal = 190, ProductTotal = 190, Status = "Submitted" } });
            // Only the view named OrderDetails returns a template; its two fields are filled from
            // the mapped order.
            var views = Mock.Of<IPdfViewProvider>(o => o.GetView("OrderDetails") == "<h1>Order [[Model.WebOrderNumber]]</h1><p>Total [[Model.OrderGrandTotalDisplay]]</p>");
            // The HTML that goes to the PDF generator (PdfGeneratorTests: its text in the PDF).
            var rendered = new List<string>();
            var pdfs = new Mock<IPdfGenerator>();
            // The callback keeps the HTML, and the completed task lets the controller's await
            // finish at once.
            pdfs.Setup(o => o.GeneratePdfAsync(It.IsAny<string>(), It.IsAny<Stream>())).Callback<string, Stream>((html, stream) => rendered.Add(html)).Returns(Task.CompletedTask);
            var locator = TestDatabase.Locator;
            var controller = new OrderController(locator.GetInstance<IUnitOfWorkFactory>(), locator.GetInstance<IGetOrderMapper>(), orders.Object, locator.GetInstance<IEmailTemplateRenderer>(), Mock.Of<IWebsiteUtilities>(o => o.WebsiteUri(It.IsAny<IWebsite>()) == "http://shop.example"), pdfs.Object, views);

            // The first call matches the order; the second, with postal code 00000, gets the error
            // result and must never reach the generator.
            controller.GeneratePdf("Z000042", null, "55401", Stream.Null);
            controller.GeneratePdf("Z000042", null, "00000", Stream.Null);

            // Exactly one HTML string: order total 190 with symbol "$" renders as "$190.00".
            Assert.Equal(new[] { "<h1>Order Z000042</h1><p>Total $190.00</p>" }, rendered);
        }

        /// <summary>An invoice's PDF shows its due date and the quantity header's label (the theme's view reads both).</summary>
        [Fact]
        public void AnInvoicesPdf_ShowsItsDueDate_AndTheQuantityLabel()
        {
            // The invoice mapper startup task runs the same way as the order one above.
            new Jalnotec.Invoice.WebApi.V1.Mappers.InvoiceMapperStartupTask().Run(null, null);
            // The tag as the start's LoadTemplateExtensionsStartupTask registers it.
            DotLiquid.Template.RegisterTag<Jalnotec.WebFramework.Templating.DotLiquidTags.TranslateTag>("translate");
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { Id = Guid.NewGuid(), DomainName = "shop.example", CmsType = "Classic" });
            siteContext.Setup(o => o.LanguageDto).Returns(new LanguageDto { Id = Guid.NewGuid(), LanguageCode = "en-us", CurrencyPositioning = "Left" });
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            var dueDate = new DateTime(2026, 3, 31);
            // Any invoice parameter returns invoice I42 with this due date.
            var invoices = Mock.Of<IInvoiceService>(o => o.GetInvoice(It.IsAny<GetInvoiceParameter>()) == new GetInvoiceResult { Currency = new Currency { CurrencyCode = "USD", CurrencySymbol = "$" }, InvoiceHistory = new InvoiceHistory { InvoiceNumber = "I42", InvoiceDate = DateTime.Now, DueDate = dueDate } });
            // The assert expects "QTY_quantity" to render as "QTY", followed by the due date.
            var views = Mock.Of<IPdfViewProvider>(o => o.GetView("InvoiceDetails") == "<p>[% translate \"QTY_quantity\" %] [[Model.DueDateDisplay]]</p>");
            var rendered = new List<string>();
            var pdfs = new Mock<IPdfGenerator>();
            pdfs.Setup(o => o.GeneratePdfAsync(It.IsAny<string>(), It.IsAny<Stream>())).Callback<string, Stream>((html, stream) => rendered.Add(html)).Returns(Task.CompletedTask);
            var locator = TestDatabase.Locator;
            var controller = new InvoiceController(locator.GetInstance<IUnitOfWorkFactory>(), locator.GetInstance<IGetInvoiceMapper>(), invoices, locator.GetInstance<IEmailTemplateRenderer>(), Mock.Of<IWebsiteUtilities>(o => o.WebsiteUri(It.IsAny<IWebsite>()) == "http://shop.example"), pdfs.Object, views);

            controller.GeneratePdf("I42", Stream.Null);

            // The expected date comes from ToShortDateString, so it follows the current culture
            // just as the rendering does.
            Assert.Equal(new[] { "<p>QTY " + dueDate.ToShortDateString() + "</p>" }, rendered);
        }
    }
}
