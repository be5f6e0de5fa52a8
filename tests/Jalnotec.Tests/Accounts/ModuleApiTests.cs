/*
 * Exercises storefront Web API controllers and mappers in process, without a server. Each test
 * builds the real mapper classes over one ObjectToObjectMapper and gives the controller Moq
 * services that capture what they are sent. It then checks both the captured parameter and the
 * mapped answer. The static constructor runs DealersStartupTask once, before any test instance
 * exists. Each test gets its own url-helper mock, whose links are just the route name plus the
 * route values' text, so asserts can tell which route a mapper linked to. One test instead builds
 * real attribute routes and a real UrlHelper, and needs the test database's locator to be set
 * first.
 */
namespace Jalnotec.Tests.Accounts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Web.Http;
    using System.Web.Http.Results;
    using Jalnotec.Account.WebApi.V1.ApiModels;
    using Jalnotec.Account.WebApi.V1.Mappers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Data.Entities;
    using Jalnotec.Dealers.Services;
    using Jalnotec.Dealers.Services.Dtos;
    using Jalnotec.Dealers.Services.Parameters;
    using Jalnotec.Dealers.Services.Results;
    using Jalnotec.Dealers.WebApi.V1;
    using Jalnotec.Dealers.WebApi.V1.ApiModels;
    using Jalnotec.Dealers.WebApi.V1.Mappers;
    using Jalnotec.Message.Services;
    using Jalnotec.Message.Services.Parameters;
    using Jalnotec.Message.Services.Results;
    using Jalnotec.Message.WebApi.V1;
    using Jalnotec.Message.WebApi.V1.ApiModels;
    using Jalnotec.Message.WebApi.V1.Mappers;
    using Jalnotec.Order.Services;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;
    using Jalnotec.Order.WebApi.V1;
    using Jalnotec.Order.WebApi.V1.ApiModels;
    using Jalnotec.Order.WebApi.V1.Mappers;
    using Jalnotec.Order.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Plugins.Utilities;
    using Jalnotec.Websites.Services.Handlers.GetStateCollectionHandler;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;
    using Jalnotec.Websites.WebApi.V1.ApiModels;
    using Jalnotec.Websites.WebApi.V1.Mappers;
    using Moq;
    using Xunit;

    /// <summary>
    /// The storefront API's controllers with their own mappers, the object mapper and the maps that
    /// the startup tasks and profiles register; only the services and the URL helper are stood in.
    /// </summary>
    public class ModuleApiTests
    {
        /// <summary>
        /// xUnit makes a new instance per test, so this mock and the setups the constructor gives
        /// it are fresh for each test.
        /// </summary>
        private readonly Mock<IUrlHelper> urlHelper = new Mock<IUrlHelper>();
        /// <summary>
        /// Shared by every mapper within one test. It is built in the constructor over mocks, so
        /// any data it reaches through the unit of work comes back as Moq defaults.
        /// </summary>
        private readonly ObjectToObjectMapper objectMapper;

        /// <summary>
        /// Runs once for the class, before the first constructor, with null for both arguments.
        /// </summary>
        static ModuleApiTests()
        {
            new DealersStartupTask().Run(null, null);
        }

        public ModuleApiTests()
        {
            var unitOfWorkFactory = new Mock<IUnitOfWorkFactory>();
            // A loose mock: every unit of work the mapper asks for answers its members with
            // default values instead of throwing.
            unitOfWorkFactory.Setup(o => o.GetUnitOfWork()).Returns(new Mock<IUnitOfWork>().Object);
            this.objectMapper = new ObjectToObjectMapper(unitOfWorkFactory.Object, new Mock<IHtmlContentProvider>().Object, new Mock<IEntityTranslationService>().Object);
            // Link answers the route name followed by the route values' ToString, or the name
            // alone when values are null. A mapped Uri therefore starts with the route name, which
            // the dealer test checks with StartsWith("DealerV1").
            this.urlHelper.Setup(o => o.Link(It.IsAny<string>(), It.IsAny<object>(), It.IsAny<HttpRequestMessage>()))
                .Returns<string, object, HttpRequestMessage>((name, values, request) => name + (values == null ? string.Empty : values.ToString()));
            // CDN links come back exactly as given.
            this.urlHelper.Setup(o => o.CreateCdnLinkIfCdnIsEnabled(It.IsAny<string>())).Returns<string>(o => o);
        }

        /// <summary>
        /// Gives the controller a request with the method and address under test and an empty
        /// configuration, which the action results it returns are built with. It returns the same
        /// controller, so construction and setup read as one expression.
        /// </summary>
        private static T Controller<T>(T controller, HttpMethod method, string uri) where T : ApiController
        {
            controller.Request = new HttpRequestMessage(method, uri);
            controller.Configuration = new HttpConfiguration();
            return controller;
        }

        /// <summary>
        /// Every cookie read returns "cache", whatever its name.
        /// </summary>
        private static ICookieManager Cookies() => Mock.Of<ICookieManager>(o => o.Get(It.IsAny<string>()) == "cache");

        [Fact]
        public void MarkingAMessageRead_PassesItsIdAndFlag_AndAnswersTheMessage()
        {
            var id = Guid.NewGuid();
            UpdateMessageParameter sent = null;
            var service = new Mock<IMessageService>();
            // The callback keeps the parameter for the asserts, and the result echoes its
            // MessageId and IsRead. The answer's id and read flag can therefore only come from
            // what the mapper put into the parameter.
            service.Setup(o => o.UpdateMessage(It.IsAny<UpdateMessageParameter>()))
                .Callback<UpdateMessageParameter>(o => sent = o)
                .Returns<UpdateMessageParameter>(o => new UpdateMessageResult { MessageId = o.MessageId, HasRead = o.IsRead });
            // Only the patch mapper is given; the controller's other mapper arguments are null.
            var controller = Controller(
                new MessagesV1Controller(Cookies(), service.Object, null, null, new PatchMessageMapper(this.objectMapper, this.urlHelper.Object), null),
                new HttpMethod("PATCH"),
                "http://localhost/api/v1/messages/" + id);

            // Result blocks until the action's task completes.
            var answer = controller.PatchAsync(id, new MessageModel { Id = id, IsRead = true }).Result;

            Assert.True(id == sent.MessageId, "the parameter names the message");
            Assert.True(sent.IsRead);
            // IsType checks that the action answered 200 with a MessageModel and returns the typed
            // result, whose Content is the mapped model.
            var model = Assert.IsType<OkNegotiatedContentResult<MessageModel>>(answer).Content;
            Assert.True(model.IsRead);
            Assert.Equal(id, model.Id);
        }

        /// <summary>
        /// A new message (POST api/v1/messages) and a message marked read answer their link by the route's own
        /// value, messageid: a POST's link is the message's address, and a PATCH's carries no "?id=".
        /// </summary>
        [Fact]
        public void ANewOrReadMessagesLink_IsTheMessagesAddress()
        {
            // The site's routes, as its start maps them (the admin's OData attributes ask the container).
            Assert.NotNull(Jalnotec.Tests.Data.TestDatabase.Locator);
            // A fresh configuration with the site's attribute routes. EnsureInitialized is what
            // adds the attribute routes to the route table, so GetRouteData below can match the
            // two addresses.
            var configuration = new HttpConfiguration();
            configuration.MapHttpAttributeRoutes(new Jalnotec.Core.WebApi.InheritanceDirectRouteProvider());
            configuration.EnsureInitialized();
            var id = Guid.NewGuid();
            var post = new HttpRequestMessage(HttpMethod.Post, "http://localhost/api/v1/messages");
            post.SetConfiguration(configuration);
            // The matched route data goes on the request, so the UrlHelper can read the current
            // route's values, such as the messageid of the PATCH address.
            post.SetRouteData(configuration.Routes.GetRouteData(post));
            var patch = new HttpRequestMessage(new HttpMethod("PATCH"), "http://localhost/api/v1/messages/" + id);
            patch.SetConfiguration(configuration);
            patch.SetRouteData(configuration.Routes.GetRouteData(patch));
            // The program's own UrlHelper, not the mock, so the links come from the routes mapped
            // above.
            var urlHelper = new Jalnotec.Core.WebApi.UrlHelper();

            var added = new PostMessageMapper(this.objectMapper, urlHelper).MapResult(new AddMessageResult { MessageDto = new Jalnotec.Message.Services.Dtos.MessageDto { Id = id } }, post);
            var read = new PatchMessageMapper(this.objectMapper, urlHelper).MapResult(new UpdateMessageResult { MessageId = id, HasRead = true }, patch);

            Assert.Equal("http://localhost/api/v1/messages/" + id, added.Uri);
            Assert.Equal("http://localhost/api/v1/messages/" + id, read.Uri);
        }

        /// <summary>A new saved card goes to the service with the card's token, by which AddPaymentProfile stores it.</summary>
        [Fact]
        public void ANewPaymentProfile_PassesTheCardsTokenToTheService()
        {
            // Only the mapper is exercised: the model's card fields must reach the parameter
            // unchanged.
            var parameter = new PostAccountPaymentProfileMapper(this.objectMapper, this.urlHelper.Object).MapParameter(
                new AccountPaymentProfileModel { CardIdentifier = "tok-4111", SecurityCode = "123", CardType = "Visa", ExpirationDate = "12/29" },
                new HttpRequestMessage(HttpMethod.Post, "http://localhost/api/v1/accounts/current/paymentprofiles"));

            // Comparing the four fields as one array reports every field of a failure at once.
            Assert.Equal(new[] { "tok-4111", "123", "Visa", "12/29" }, new[] { parameter.CardIdentifier, parameter.SecurityCode, parameter.CardType, parameter.ExpirationDate });
        }

        [Fact]
        public void AMessageTheServiceDoesNotFind_AnswersNotFound()
        {
            var service = new Mock<IMessageService>();
            // An Error result with the NotFound subcode and one message.
            service.Setup(o => o.GetMessage(It.IsAny<GetMessageParameter>()))
                .Returns(new GetMessageResult { ResultCode = ResultCode.Error, SubCode = SubCode.NotFound, Messages = new List<ResultMessage> { new ResultMessage { Message = "no such message" } } });
            var id = Guid.NewGuid();
            var controller = Controller(
                new MessagesV1Controller(Cookies(), service.Object, null, new GetMessageMapper(this.objectMapper, this.urlHelper.Object), null, null),
                HttpMethod.Get,
                "http://localhost/api/v1/messages/" + id);

            // Checks only that the answer is not a 200 with a model; the exact status is not
            // checked here.
            Assert.IsNotType<OkNegotiatedContentResult<MessageModel>>(controller.GetAsync(id).Result);
            // The controller must have asked the service with the id from the address.
            service.Verify(o => o.GetMessage(It.Is<GetMessageParameter>(p => p.MessageId == id)));
        }

        [Fact]
        public void TheDealerList_MapsTheSearch_AndAnswersEachDealerWithItsLinkAndThePaging()
        {
            GetDealerCollectionParameter sent = null;
            var service = new Mock<IDealerService>();
            // Two dealers on the page, out of a TotalCount of 3 with PageSize 2, so the paging
            // must come to 2 pages. The result's Latitude becomes the model's DefaultLatitude.
            service.Setup(o => o.GetDealerCollection(It.IsAny<GetDealerCollectionParameter>()))
                .Callback<GetDealerCollectionParameter>(o => sent = o)
                .Returns(new GetDealerCollectionResult
                {
                    Dealers = new List<DealerDto> { new DealerDto { Id = Guid.NewGuid(), Name = "North", Distance = 1.5 }, new DealerDto { Id = Guid.NewGuid(), Name = "South", Distance = 7 } },
                    Page = 1,
                    PageSize = 2,
                    TotalCount = 3,
                    DistanceUnitOfMeasure = "Imperial",
                    Latitude = 44.9,
                    Longitude = -93.2
                });
            // One dealer mapper is shared by the collection mapper, which maps each dealer with
            // it, and by the controller.
            var dealerMapper = new GetDealerMapper(this.objectMapper, this.urlHelper.Object);
            var controller = Controller(
                new DealersV1Controller(Cookies(), service.Object, new GetDealerCollectionMapper(this.objectMapper, dealerMapper, this.urlHelper.Object), dealerMapper),
                HttpMethod.Get,
                "http://localhost/api/v1/dealers?name=No&latitude=44.9&longitude=-93.2&radius=25");

            // The action receives this parameter object directly.
            var answer = controller.GetCollectionAsync(new DealerCollectionParameter { Name = "No", Latitude = 44.9, Longitude = -93.2, Radius = 25, PageSize = 2 }).Result;

            // Each value the caller gave must reach the service parameter unchanged. The
            // comparison is of boxed values, so each pair must also have the same numeric type.
            Assert.Equal(new object[] { "No", 44.9, -93.2, 25, 2 }, new object[] { sent.Name, sent.Latitude, sent.Longitude, sent.Radius, sent.PageSize });
            var model = Assert.IsType<OkNegotiatedContentResult<DealerCollectionModel>>(answer).Content;
            Assert.Equal(new[] { "North", "South" }, model.Dealers.Select(o => o.Name));
            Assert.Equal(1.5, model.Dealers[0].Distance);
            // The mock's Link puts the route name first, so this shows the dealer linked through
            // the route named DealerV1.
            Assert.StartsWith("DealerV1", model.Dealers[0].Uri);
            // 3 dealers at 2 per page round up to 2 pages.
            Assert.Equal(2, model.Pagination.NumberOfPages);
            Assert.Equal(44.9, model.DefaultLatitude);
        }

        [Fact]
        public void TheCurrentWebsite_IsExpandedAsAsked_AndCarriesItsCountriesWithTheirStates()
        {
            var countryMapper = new GetCountryMapper(this.objectMapper, this.urlHelper.Object);
            // The website mapper nests a collection mapper for each of countries, states,
            // languages and currencies. Each sits over its own item mapper, and all share the one
            // url-helper mock.
            var mapper = new GetWebsiteMapper(
                new GetCountryCollectionMapper(countryMapper, this.urlHelper.Object),
                new GetStateCollectionMapper(new GetStateMapper(this.objectMapper, this.urlHelper.Object), this.urlHelper.Object),
                new GetLanguageCollectionMapper(new GetLanguageMapper(this.objectMapper, this.urlHelper.Object), this.urlHelper.Object),
                new GetCurrencyCollectionMapper(new GetCurrencyMapper(this.objectMapper, this.urlHelper.Object), this.urlHelper.Object),
                this.objectMapper,
                this.urlHelper.Object);
            // The expand names are in mixed case, yet the next assertion expects both flags set,
            // so they match regardless of case; languages and currencies, not named, stay off.
            var request = new HttpRequestMessage(HttpMethod.Get, "http://localhost/api/v1/websites/current?expand=Countries,states");

            var parameter = mapper.MapParameter("current", request);
            Assert.Equal(new[] { true, true, false, false }, new[] { parameter.GetCountries, parameter.GetStates, parameter.GetLanguages, parameter.GetCurrencies });

            // The same Country object is the website's own country and the one in the country
            // list, with one state under it.
            var country = new Country { Name = "United States", Abbreviation = "US" };
            var countries = new GetCountryCollectionResult();
            countries.GetCountryResults.Add(new GetCountryResult
            {
                Country = country,
                GetStateCollectionResult = new GetStateCollectionResult { GetStateResults = new List<GetStateResult> { new GetStateResult { State = new State { Name = "Minnesota", Abbreviation = "MN" } } } }
            });
            var website = new Website { Name = "Main", Country = country };
            // The top-level state, language and currency results are empty; the state the model
            // shows comes through the country's own state result.
            var model = mapper.MapResult(
                new GetWebsiteResult
                {
                    Website = website,
                    GetCountryCollectionResult = countries,
                    GetStateCollectionResult = new GetStateCollectionResult(),
                    GetLanguageCollectionResult = new GetLanguageCollectionResult(),
                    GetCurrencyCollectionResult = new GetCurrencyCollectionResult()
                },
                request);

            Assert.Equal("current", model.Id);
            Assert.Equal("Main", model.Name);
            // CompanyCountry is the name of the website's Country.
            Assert.Equal("United States", model.CompanyCountry);
            Assert.Equal("US", model.Countries.Countries.Single().Abbreviation);
            Assert.Equal("MN", model.Countries.Countries.Single().States.Single().Abbreviation);
        }

        /// <summary>An order patched at its web number's address updates that order, whatever ERP number the body carries.</summary>
        [Fact]
        public void AnOrderPatchedAtItsWebNumber_UpdatesTheOrderTheAddressNames()
        {
            UpdateOrderParameter sent = null;
            var service = new Mock<IOrderService>();
            service.Setup(o => o.UpdateOrder(It.IsAny<UpdateOrderParameter>()))
                .Callback<UpdateOrderParameter>(o => sent = o)
                .Returns(new UpdateOrderResult { OrderResult = new GetOrderResult() });
            // One mock mapper answers any order result with an empty OrderModel. It is both the
            // controller's get mapper and the one the patch mapper wraps.
            var getOrderMapper = Mock.Of<IGetOrderMapper>(o => o.MapResult(It.IsAny<GetOrderResult>(), It.IsAny<HttpRequestMessage>()) == new OrderModel());
            var controller = Controller(
                new OrdersV1Controller(Cookies(), service.Object, null, getOrderMapper, null, null, new PatchOrderMapper(getOrderMapper), null, null),
                new HttpMethod("PATCH"),
                "http://localhost/api/v1/orders/W1001");

            // The body's ERP number differs from the address's web number.
            var answer = controller.PatchAsync("W1001", new OrderModel { WebOrderNumber = "W1001", ErpOrderNumber = "E2002", Status = "Cancelled" }).Result;

            Assert.IsType<OkNegotiatedContentResult<OrderModel>>(answer);
            // The parameter names the order by the address, not by the ERP number in the body.
            Assert.Equal("W1001", sent.OrderNumber);
            Assert.Equal("Cancelled", sent.Status);
        }

        /// <summary>A state list sorted by a name that is no state's property keeps its order by name.</summary>
        [Fact]
        public void AStateListSortedByAnUnknownName_IsOrderedByName()
        {
            // Source order is Texas, Iowa, so an unsorted query would also put Texas first.
            var states = new[] { new State { Name = "Texas", Abbreviation = "TX" }, new State { Name = "Iowa", Abbreviation = "IA" } }.AsQueryable();

            // Descending by abbreviation: TX comes before IA, giving Texas, Iowa.
            var byAbbreviation = new ApplySort().Execute(null, new GetStateCollectionParameter { Sort = "Abbreviation desc" }, new GetStateCollectionResult { StateQuery = states });
            // No state has a Population property. The expected Iowa, Texas is ascending by name,
            // so the direction is dropped along with the unknown name.
            var byUnknown = new ApplySort().Execute(null, new GetStateCollectionParameter { Sort = "Population desc" }, new GetStateCollectionResult { StateQuery = states });

            Assert.Equal(new[] { "Texas", "Iowa" }, byAbbreviation.StateQuery.Select(o => o.Name));
            Assert.Equal(new[] { "Iowa", "Texas" }, byUnknown.StateQuery.Select(o => o.Name));
        }
    }
}
