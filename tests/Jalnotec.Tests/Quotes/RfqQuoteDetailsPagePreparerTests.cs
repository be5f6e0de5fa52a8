/*
 * Checks how RfqQuoteDetailsPagePreparer titles the page. With a quoteId in the query string, it
 * loads that CustomerOrder through the unit of work factory and names the page after the order's
 * Type; without one it looks nothing up. The repository, unit of work, factory and field resolver
 * are Moq mocks, and the preparer is built and run inside a PluginLocator that holds null security
 * settings, a mocked URL helper and the resolver. HttpContext.Current is replaced for each of the
 * two requests and restored in finally, because it is a static property shared by the thread.
 */
namespace Jalnotec.Tests.Quotes
{
    using System;
    using System.IO;
    using System.Web;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Data.Entities;
    using Jalnotec.Rfq.Content;
    using Jalnotec.Tests.Plugins;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Moq;
    using Xunit;

    /// <summary>012's quote details preparer titles the page by the kind of the quote the request names.</summary>
    public class RfqQuoteDetailsPagePreparerTests
    {
        [Fact]
        public void QuoteDetailsPage_IsTitledByTheQuoteOfTheRequest_AndLooksUpNoQuoteWithoutOne()
        {
            var quoteId = Guid.NewGuid();
            var orders = new Mock<IRepository<CustomerOrder>>();
            // Only a Get with this exact id string answers an order, of Type "Job". Any other
            // argument gets the mock's default of null.
            orders.Setup(o => o.Get(quoteId.ToString())).Returns(new CustomerOrder { Type = "Job" });
            var unitOfWork = new Mock<IUnitOfWork>();
            unitOfWork.Setup(o => o.GetRepository<CustomerOrder>()).Returns(orders.Object);
            var unitOfWorkFactory = new Mock<IUnitOfWorkFactory>();
            unitOfWorkFactory.Setup(o => o.GetUnitOfWork()).Returns(unitOfWork.Object);
            var fields = new Mock<IContextFieldResolver>();
            // The resolver writes the given value into the field and returns that same field, so
            // the value the preparer passes is kept on the page's field.
            fields.Setup(o => o.ResolveAndSetField(It.IsAny<ContentItemFieldModel>(), It.IsAny<string>())).Returns((ContentItemFieldModel field, string value) =>
            {
                field.SetValue(value);
                return field;
            });
            // The preparer is built and run inside this locator, which holds a null
            // SecuritySettings, a mocked IUrlHelper and the field resolver above.
            var locator = new PluginLocator().Add<SecuritySettings>(null).Add(Mock.Of<IUrlHelper>()).Add(fields.Object);
            // The current context is kept so the finally block can put it back for whatever runs
            // next on this thread.
            var saved = HttpContext.Current;
            try
            {
                var titles = locator.Run(() =>
                {
                    var preparer = new RfqQuoteDetailsPagePreparer(Mock.Of<ITranslationLocalizer>(), unitOfWorkFactory.Object);
                    // First request: the query string "quoteId=<guid>" makes the preparer call Get
                    // with that guid's string and receive the Job order.
                    HttpContext.Current = new HttpContext(new HttpRequest(string.Empty, "http://localhost/RfqQuoteDetails", "quoteId=" + quoteId), new HttpResponse(TextWriter.Null));
                    var page = new RfqQuoteDetailsPage { Title = "Quote" };
                    preparer.Prepare(page);
                    // Second request with an empty query string, prepared on a second page. Only
                    // the first page's name and title are returned for the assertion.
                    HttpContext.Current = new HttpContext(new HttpRequest(string.Empty, "http://localhost/RfqQuoteDetails", string.Empty), new HttpResponse(TextWriter.Null));
                    var other = new RfqQuoteDetailsPage { Title = "Quote" };
                    preparer.Prepare(other);
                    return new[] { page.Name, page.Title };
                });

                // Both the Name and the Title of the first page become "Job Quote Details", built
                // from the order's Type "Job".
                Assert.Equal(new[] { "Job Quote Details", "Job Quote Details" }, titles);
                // Exactly one Get across both Prepare calls shows that the request without a
                // quoteId made no lookup.
                orders.Verify(o => o.Get(It.IsAny<string>()), Times.Once());
            }
            finally
            {
                HttpContext.Current = saved;
            }
        }
    }
}
