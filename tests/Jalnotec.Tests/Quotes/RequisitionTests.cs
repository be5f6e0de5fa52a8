/*
 * Checks two requisition paths against the shared test database and container. The first test
 * stores a requisition order whose single line carries one requester's request for 4, turns the
 * global Requisitions_Enabled setting on, and points the container's NonHttpSiteContextService
 * mock at an Administrator's context. It then runs the add-cart-line requisition step. The second
 * test maps attribute routes and checks the link the requisition line mapper builds. Dispose turns
 * the setting off, clears the settings cache and resets the mock, because every other test in the
 * process shares all three.
 */
namespace Jalnotec.Tests.Quotes
{
    using System;
    using System.Linq;
    using System.Net.Http;
    using System.Web.Http;
    using System.Web.Http.Routing;
    using Jalnotec.Cart.Services.Dtos;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Requisition.Services.Handlers.AddCartLineRequisitionHandler;
    using Jalnotec.Requisition.Services.Pipelines;
    using Jalnotec.Requisition.Services.Results;
    using Jalnotec.Requisition.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Tests.Data;
    using Moq;
    using Xunit;

    /// <summary>
    /// Approving a requisition: the approver's cart line carries the requisition's id, and 048's step (with the
    /// container's requisition and cart pipelines, on the test database) notes who asked for it and takes it off
    /// the bill-to's requisition order; requisitions on, for an Administrator.
    /// </summary>
    public class RequisitionTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own 10-character key;
        /// it keeps the website, customer number, user name, product and order number unique in the
        /// database that runs share.
        /// </summary>
        private readonly string key = Guid.NewGuid().ToString("N").Substring(0, 10);

        // The other tests see requisitions off again (the account's roles read it) and no site context.
        public void Dispose()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            // Every Requisitions_Enabled row, global or per website, is set to "False" rather than
            // deleted.
            unitOfWork.GetRepository<SystemSetting>().GetTable().Where(o => o.Name == "Requisitions_Enabled").ToList().ForEach(o => o.Value = "False");
            unitOfWork.Save();
            // The provider caches settings; without this the next test would still read "True".
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Reset();
        }

        [Fact]
        public void ApprovingARequisition_NotesWhoAskedForIt_AndTakesItOffTheRequisitionOrder()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            // Only the global row (no website) is looked for, and one is inserted when it is
            // absent; its value is set below and saved with the order.
            var setting = unitOfWork.GetRepository<SystemSetting>().GetTable().FirstOrDefault(o => o.Name == "Requisitions_Enabled" && o.WebsiteId == null);
            if (setting == null)
            {
                unitOfWork.GetRepository<SystemSetting>().Insert(setting = new SystemSetting { Name = "Requisitions_Enabled" });
            }

            setting.Value = "True";
            var website = new Website { Name = "Requisitions " + this.key, DomainName = this.key + ".example", Theme = new Theme { Name = "Requisitions " + this.key } };
            var billTo = new Customer { CustomerNumber = "R" + this.key, CompanyName = "Requiring Co", IsBillTo = true, IsShipTo = true, IsActive = true };
            var requester = new UserProfile { UserName = "req" + this.key, FirstName = "Rex", LastName = "R", Email = "rex@example.com" };
            var line = new OrderLine { Line = 1, QtyOrdered = 4, UnitOfMeasure = "EA", Website = website, Product = new Product { ErpNumber = "R" + this.key, Name = "Drill", UrlSegment = "r" + this.key, UnitOfMeasure = "EA" } };
            var order = new CustomerOrder { OrderNumber = this.key, Status = "Requisition", Type = "Order", Customer = billTo, ShipTo = billTo, Website = website, OrderDate = DateTimeOffset.Now, OrderLines = { line } };
            unitOfWork.DataProvider.Insert(order);
            unitOfWork.DataProvider.Insert(requester);
            // Two saves: the first stores the order, its line, customer, product and requester;
            // the second adds the row that ties the line to the requester with the quantity 4 that
            // the note reports.
            unitOfWork.Save();
            unitOfWork.DataProvider.Insert(new OrderLineRequisition { OrderLine = line, UserProfile = requester, QtyOrdered = 4 });
            unitOfWork.Save();
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();

            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { Id = website.Id });
            // The approver is a fresh id matching no stored user, so the note can only name the
            // requester.
            siteContext.Setup(o => o.UserProfileDto).Returns(new UserProfileDto { Id = Guid.NewGuid(), UserName = "approver" + this.key });
            siteContext.Setup(o => o.BillTo).Returns(billTo);
            siteContext.Setup(o => o.ShipTo).Returns(billTo);
            // Only the Administrator role answers true; any other role check on this mock answers
            // false.
            siteContext.Setup(o => o.IsUserInRole("Administrator")).Returns(true);
            // The step's pipelines reach the site context through this shared mock, so it must be
            // set before the step runs.
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            var step = new AddCartLineRequisition(TestDatabase.Locator.GetInstance<IRequisitionPipeline>(), TestDatabase.Locator.GetInstance<ICartPipeline>());
            var cartLine = new OrderLine();
            // The step gets a fresh unit of work; saving it after the call writes the changes that
            // the last assertion reads through yet another unit of work.
            unitOfWork = TestDatabase.UnitOfWork();

            // The step writes into the empty cart line, and the parameter names the requisition by
            // the stored order line's id.
            var result = step.Execute(unitOfWork, new AddCartLineParameter(new CartLineDto { RequisitionId = line.Id }), new AddCartLineResult { GetCartLineResult = new GetCartLineResult { CartLine = cartLine } });
            unitOfWork.Save();

            Assert.True(result.ResultCode == Jalnotec.Core.Services.ResultCode.Success, result.SubCode + " " + result.Message);
            Assert.Contains($"Requested By: {requester.UserName}. Qty Requested: 4.", cartLine.Notes);
            Assert.Empty(TestDatabase.UnitOfWork().GetRepository<OrderLine>().GetTable().Where(o => o.CustomerOrderId == order.Id));
        }

        /// <summary>A requisition's lines (GET api/v1/requisitions/{id}/requisitionlines) each link the line's own route.</summary>
        [Fact]
        public void ARequisitionLine_LinksItsOwnRoute()
        {
            Assert.NotNull(TestDatabase.Locator); // attributes of other controllers read the container
            var config = new HttpConfiguration();
            config.MapHttpAttributeRoutes(new InheritanceDirectRouteProvider());
            config.EnsureInitialized();
            var path = $"http://localhost/api/v1/requisitions/{Guid.NewGuid()}/requisitionlines";
            var request = new HttpRequestMessage(HttpMethod.Get, path);
            request.SetConfiguration(config);
            // Attribute routes sit inside one collection route; its first sub-route is the matched
            // requisition lines template, whose route data the mapper needs for links.
            request.SetRouteData(config.Routes.GetRouteData(request).GetSubRoutes().First());
            var line = new OrderLineRequisition { Id = Guid.NewGuid(), QtyOrdered = 4 };
            Jalnotec.Core.WebApi.Extensions.StaticMapper.Apply();
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Setup(o => o.GetSiteContext()).Returns(Mock.Of<ISiteContext>(o => o.LanguageDto == new LanguageDto { Id = Guid.NewGuid(), LanguageCode = "en-us" }));

            var model = TestDatabase.Locator.GetInstance<IGetRequisitionLineMapper>().MapResult(new GetRequisitionLineResult { RequisitionLine = line }, request);

            // The expected link is the request path with "/" and the line's id appended.
            Assert.Equal($"{path}/{line.Id}", model.Uri);
        }
    }
}
