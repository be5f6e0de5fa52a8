namespace Jalnotec.Tests.PunchOut
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Web;
    using Jalnotec.Core.Caching;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.IdentityServer.AspNetIdentity;
    using Jalnotec.PunchOut.Services;
    using Jalnotec.PunchOut.Services.Parameters;
    using Jalnotec.Tests.Identity;
    using Jalnotec.Tests.Data;
    using Microsoft.AspNet.Identity.Owin;
    using Moq;
    using Xunit;

    /// <summary>
    /// The punch-out service as the container builds it (its handler chains and pipeline), on the test
    /// database, in a request of the site's OWIN host, for a buyer set up as the admin sets one up: a
    /// user in the PunchOut role whose password is the shared secret, with a default bill-to.
    /// </summary>
    [Collection(nameof(SignInPipelineTests))]
    public class PunchOutServiceTests : IDisposable
    {
        private readonly string buyer = "po" + Guid.NewGuid().ToString("N").Substring(0, 10);
        private readonly IPunchOutService service;

        public PunchOutServiceTests()
        {
            // Settings are read through the cache key provider's table, which the test database lacks
            // (README); every group answers its defaults.
            SettingsGroupProvider.Current = new Mock<SettingsGroupProvider> { DefaultValue = DefaultValue.Mock }.Object;
            // A request of its own: what earlier tests resolved outside a request (the per-request fallback store,
            // e.g. a null HttpContextBase that the sign-in service would then take) ends here, as the program
            // ends its work off a request.
            FallBackCache.Clear();
            var unitOfWork = TestDatabase.UnitOfWork();
            var website = new Website { Name = "Punch-out " + this.buyer, DomainName = this.buyer + ".example", Theme = new Theme { Name = "Punch-out " + this.buyer } };
            var currency = new Currency { CurrencyCode = "USD", Description = "US Dollar", CurrencySymbol = "$", IsDefault = true };
            var billTo = new Customer { CustomerNumber = this.buyer, CompanyName = "Acme", IsBillTo = true, IsShipTo = true, IsActive = true };
            unitOfWork.DataProvider.Insert(website);
            unitOfWork.DataProvider.Insert(currency);
            unitOfWork.DataProvider.Insert(billTo);
            unitOfWork.Save();
            var user = new UserProfile { UserName = this.buyer, FirstName = "Pat", LastName = "Buyer", Email = this.buyer + "@example.com", DefaultCustomerId = billTo.Id };
            unitOfWork.DataProvider.Insert(user);
            unitOfWork.Save();
            billTo.UserProfiles.Add(user);
            unitOfWork.Save();
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Website, WebsiteDto>()).Returns(new[] { new WebsiteDto(website) });
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Language, LanguageDto>()).Returns(new[] { new LanguageDto { Id = Guid.NewGuid(), LanguageCode = "en-us", IsDefault = true, WebsiteLanguages = { new WebsiteLanguageDto { WebsiteId = website.Id, IsDefault = true, IsLive = true } } } });
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Persona, PersonaDto>()).Returns(new[] { new PersonaDto { Id = Guid.NewGuid(), Name = "Default", IsDefault = true } });
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Currency, CurrencyDto>()).Returns(new[] { new CurrencyDto { Id = currency.Id, IsDefault = true, CurrencyCode = "USD", WebsiteCurrencies = { new WebsiteCurrencyDto { WebsiteId = website.Id, CurrencyId = currency.Id, IsDefault = true, IsLive = true } } } });

            var authentication = new IdentityAuthenticationService(null);
            authentication.CreateUser(this.buyer, this.buyer + "@example.com", "Secret#42");
            if (!authentication.RoleExists("PunchOut"))
            {
                authentication.CreateRole("PunchOut");
            }

            authentication.AddUserToRole(this.buyer, "PunchOut");

            // A request as the site's OWIN host serves it: its environment, identity context and user manager,
            // and the request's objects made before it starts (Mono reads no configuration inside a request
            // that no host runs, README).
            this.service = TestDatabase.Locator.GetInstance<IPunchOutService>();
            var identity = IdentityDbContext.Create();
            var userManager = new IdentityUserManager(new IdentityUserStore(identity));
            new Jalnotec.Plugins.Caching.MemoryCacheManager().Contains(this.buyer);
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            HttpContext.Current = new HttpContext(new HttpRequest(string.Empty, $"http://{this.buyer}.example/api/v1/punchout/setuprequest", string.Empty), new HttpResponse(new StringWriter()));
            // The client's address, which a session's access row requires, as a proxy hands it on (Mono's request
            // made without a host has none and no settable headers but this internal one).
            typeof(HttpRequest).GetMethod("SetHeader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(HttpContext.Current.Request, new object[] { "X-Forwarded-For", "127.0.0.1" });
            foreach (var item in FallBackCache.PerRequestLifetimeManagerFallBackLifetime)
            {
                HttpContext.Current.Items[item.Key] = item.Value;
            }

            HttpContext.Current.Items["owin.Environment"] = new Dictionary<string, object>();
            HttpContext.Current.GetOwinContext().Set(identity).Set(userManager);
        }

        public void Dispose()
        {
            HttpContext.Current = null;
            new IdentityAuthenticationService(null).DeleteUser(this.buyer);
            SettingsGroupProvider.ResetToDefault();
            TestDatabase.CacheManager.Reset();
        }

        private string SetupRequestXml(string secret) =>
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?><!DOCTYPE cXML SYSTEM \"http://xml.cxml.org/schemas/cXML/1.2.014/cXML.dtd\">"
            + "<cXML payloadID=\"1@buyer.example\" timestamp=\"2026-12-13T22:00:00Z\"><Header>"
            + $"<From><Credential domain=\"NetworkID\"><Identity>{this.buyer}</Identity></Credential></From>"
            + "<To><Credential domain=\"DUNS\"><Identity>supplier</Identity></Credential></To>"
            + $"<Sender><Credential domain=\"NetworkID\"><Identity>{this.buyer}</Identity><SharedSecret>{secret}</SharedSecret></Credential><UserAgent>Procurement 1.0</UserAgent></Sender>"
            + "</Header><Request><PunchOutSetupRequest operation=\"create\"><BuyerCookie>cookie-42</BuyerCookie>"
            + "<BrowserFormPost><URL>http://buyer.example/return</URL></BrowserFormPost></PunchOutSetupRequest></Request></cXML>";

        [Fact]
        public void ASetupRequest_IsAnsweredWithTheStartUrlOfANewSession_AndAWrongSharedSecretIsRefused()
        {
            var service = this.service;

            // Refused, and its [Transaction] saves no half-made session (it would have no order).
            var refused = service.SetupRequest(new SetupRequestParameter { Xml = this.SetupRequestXml("wrong") });
            Assert.Equal(ResultCode.Error, refused.ResultCode);
            Assert.Contains("Error authenticating user", refused.Message);
            TestDatabase.UnitOfWork(); // the next request's unit of work starts clean, as the site's does

            var answered = service.SetupRequest(new SetupRequestParameter { Xml = this.SetupRequestXml("Secret#42") });
            Assert.True(answered.ResultCode == ResultCode.Success, answered.Message);
            var session = TestDatabase.UnitOfWork().GetRepository<PunchOutSession>().GetTable().Single(o => o.UserProfile.UserName == this.buyer);
            Assert.Contains($"https://{this.buyer}.example/api/v1/punchout/sessionrequest?punchoutsessionid={session.Id}", answered.Xml);
            Assert.Equal("cookie-42", session.BuyerCookie);
        }
            [Fact]
        public void TheStartUrl_SignsTheBuyerInToTheSession_AndTheCartGoesBackAsTheOrderMessageForm()
        {
            var setup = this.service.SetupRequest(new SetupRequestParameter { Xml = this.SetupRequestXml("Secret#42") });
            var sessionId = Guid.Parse(System.Text.RegularExpressions.Regex.Match(setup.Xml, "punchoutsessionid=([0-9a-f-]+)").Groups[1].Value);
            TestDatabase.UnitOfWork();

            var started = this.service.SessionRequest(new SessionRequestParameter { PunchOutSessionId = sessionId });
            Assert.True(started.ResultCode == ResultCode.Success, started.Message);
            Assert.Equal(this.buyer, HttpContext.Current.User.Identity.Name);
            Assert.Equal(sessionId.ToString(), HttpContext.Current.Response.Cookies["PunchOutSessionId"].Value);
            TestDatabase.UnitOfWork();

            var transfer = this.service.PoRequisition(new PoRequisitionParameter());
            Assert.True(transfer.ResultCode == ResultCode.Success, transfer.Message);
            Assert.Contains("action='http://buyer.example/return'", transfer.Html);
            // Read as the buyer reads the bytes: by the encoding that their declaration names.
            var message = System.Xml.Linq.XDocument.Load(System.Xml.XmlReader.Create(new System.IO.MemoryStream(Convert.FromBase64String(System.Text.RegularExpressions.Regex.Match(transfer.Html, "name='cxml-base64' value='([^']+)'").Groups[1].Value)), new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Ignore }));
            Assert.Equal("cookie-42", message.Descendants("BuyerCookie").Single().Value);
            Assert.Single(message.Descendants("PunchOutOrderMessageHeader"));
        }

        /// <summary>An order request of a session of the buyer for two of a new product, with what the order's submit needs.</summary>
        private string OrderRequestXml(out Product product)
        {
            // The cart's maps, as its start task records them (once, with the cart API tests').
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Jalnotec.Tests.Cart.CartApiTests).TypeHandle);
            var unitOfWork = TestDatabase.UnitOfWork();
            product = new Product { ErpNumber = this.buyer, Name = "Widget", UrlSegment = this.buyer, UnitOfMeasure = "EA", BasicListPrice = 12.5m, MultipleSaleQty = 1, ActivateOn = DateTimeOffset.Now.AddDays(-1) };
            unitOfWork.DataProvider.Insert(product);
            // The order ships by the buyer's bill-to's ship via and is paid on its terms.
            var shipVia = new ShipVia { Carrier = new Carrier { Name = this.buyer, RatingService = "Flat", Enable = true }, ErpShipCode = this.buyer, ShipCode = this.buyer, Description = "Ground", Enable = true, ActivateOn = DateTimeOffset.Now.AddDays(-1), FlatFee = 10 };
            unitOfWork.DataProvider.Insert(shipVia);
            unitOfWork.DataProvider.Insert(new PaymentMethod { Name = this.buyer, Description = "On account", ActivateOn = DateTimeOffset.Now.AddDays(-1) });
            var billTo = unitOfWork.GetRepository<Customer>().GetTable().Single(o => o.CustomerNumber == this.buyer);
            billTo.ShipVia = shipVia;
            // The handler's order takes the ship via of the bill-to's ship code, and keeps it if its carrier rates the order.
            billTo.ShipCode = shipVia.ErpShipCode;
            billTo.Carriers.Add(shipVia.Carrier);
            unitOfWork.GetRepository<Website>().GetTable().Single(o => o.DomainName == this.buyer + ".example").Carriers.Add(shipVia.Carrier);
            billTo.TermsCode = this.buyer;
            // The confirmation email's list and template, as the admin sets them up (the default templates' files are not read yet).
            var emailList = unitOfWork.GetRepository<EmailList>().GetTable().FirstOrDefault(o => o.Name == "OrderConfirmation");
            if (emailList == null)
            {
                var content = new Content { Html = "Order", Name = "OrderConfirmation", Language = new Language { LanguageCode = "en-us" }, Persona = new Persona { Name = "Default" }, DeviceType = "Desktop", ApprovedOn = DateTimeOffset.Now, PublishToProductionOn = DateTimeOffset.Now };
                var template = new EmailTemplate { Name = "OrderConfirmation", ContentManager = new ContentManager { Name = "EmailTemplate", Contents = { content } } };
                unitOfWork.DataProvider.Insert(new EmailList { Name = "OrderConfirmation", Description = "Order Confirmation", FromAddress = "orders@example.com", EmailTemplate = template });
            }

            unitOfWork.Save();
            // The settings cached before the buyer's website hold none of its values.
            TestDatabase.Locator.GetInstance<Jalnotec.Core.Interfaces.Plugins.SystemSetting.ISystemSettingProvider>().ClearCache();
            var setup = this.service.SetupRequest(new SetupRequestParameter { Xml = this.SetupRequestXml("Secret#42") });
            var sessionId = System.Text.RegularExpressions.Regex.Match(setup.Xml, "punchoutsessionid=([0-9a-f-]+)").Groups[1].Value;
            TestDatabase.UnitOfWork();
            var xml = this.SetupRequestXml("Secret#42");
            xml = xml.Substring(0, xml.IndexOf("<Request>")) + "<Request><OrderRequest><OrderRequestHeader orderID=\"PO-42\" orderDate=\"2026-12-14\" type=\"new\">"
                + "<Total><Money currency=\"USD\">25.00</Money></Total></OrderRequestHeader><ItemOut quantity=\"2\" lineNumber=\"1\">"
                + $"<ItemID><SupplierPartID>{this.buyer}</SupplierPartID><SupplierPartAuxiliaryID>{sessionId}</SupplierPartAuxiliaryID></ItemID>"
                + "<ItemDetail><UnitPrice><Money currency=\"USD\">12.50</Money></UnitPrice><Description xml:lang=\"en\">Widget</Description><UnitOfMeasure>EA</UnitOfMeasure></ItemDetail>"
                + "</ItemOut></OrderRequest></Request></cXML>";
            return xml;
        }

        [Fact]
        public void AnOrderRequest_IsTurnedIntoAnOrderWithTheItemsAsItsLines()
        {
            var xml = this.OrderRequestXml(out var product);

            var answered = this.service.OrderRequest(new OrderRequestParameter { Xml = xml });

            Assert.True(answered.ResultCode == ResultCode.Success, answered.Message);
            Assert.True(string.IsNullOrEmpty(answered.ErrorMessage), answered.ErrorMessage);
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>", answered.Xml); // the reply is sent as UTF-8
            var orderId = answered.PunchOutOrderRequest.CustomerOrder.Id;
            var order = TestDatabase.UnitOfWork().GetRepository<CustomerOrder>().Get(orderId);
            Assert.Equal(new[] { (product.Id, 2m) }, order.OrderLines.Select(o => (o.ProductId, o.QtyOrdered)));
        }

        [Fact]
        public void TheOrderRequestHandlersService_AnswersOkAndMakesTheOrder()
        {
            var xml = this.OrderRequestXml(out var product);
            var handlerService = TestDatabase.Locator.GetInstance<Jalnotec.PunchOut.HttpHandlers.Interfaces.IPunchOutOrderRequestService>();
            // Each line's product is checked for visibility in the search index (the stand-in), where the product stands for the buyer's website.
            var website = TestDatabase.UnitOfWork().GetRepository<Website>().GetTable().Single(o => o.DomainName == this.buyer + ".example");
            string answer;
            using (var server = Jalnotec.Tests.Search.ElasticsearchNextSearchTests.StartServer())
            {
                try
                {
                    Nest.IndexManyExtensions.IndexMany(new Jalnotec.Search.ElasticsearchNext.Client.ElasticsearchClient().NestElasticClient("product"), new[] { new Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.ElasticsearchProduct { Id = product.Id.ToString(), ProductId = product.Id, LanguageCode = "en-us", DefaultVisibility = "Show", Websites = new List<string> { website.Id.ToString() } } });

                    answer = handlerService.HandlePunchOutOrderMessage(xml, "127.0.0.1", this.buyer + ".example");
                }
                finally
                {
                    server.Kill();
                }
            }

            Assert.True(answer.Contains("<Status code=\"200\""), answer);
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>", answer);
            var request = TestDatabase.UnitOfWork().GetRepository<PunchOutOrderRequest>().GetTable().Single(o => o.UserProfile.UserName == this.buyer);
            Assert.Equal(new[] { (product.Id, 2m) }, request.CustomerOrder.OrderLines.Select(o => (o.ProductId, o.QtyOrdered)));
            Assert.Equal("Completed", request.Status); // no warning: the product is visible
        }

        [Fact]
        public void AProfileTransactionRequest_IsAnsweredWithTheAddressesOfTheRequestsTheSiteTakes()
        {
            var xml = this.SetupRequestXml("Secret#42");
            xml = xml.Substring(0, xml.IndexOf("<Request>")) + "<Request><ProfileRequest /></Request></cXML>";

            var answered = this.service.ProfileTransactionRequest(new ProfileTransactionRequestParameter { Xml = xml });

            Assert.True(answered.ResultCode == ResultCode.Success, answered.Message);
            Assert.Contains($"<Transaction requestName=\"PunchOutSetupRequest\"><URL>https://{this.buyer}.example/api/v1/punchout/setuprequest</URL>", answered.Xml.Replace("\r", string.Empty).Replace("\n", string.Empty).Replace("  ", string.Empty));
            // The profile stands beside its status in the response, not inside it.
            Assert.Equal("Response", System.Xml.Linq.XDocument.Load(System.Xml.XmlReader.Create(new StringReader(answered.Xml), new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Ignore })).Descendants("ProfileResponse").Single().Parent.Name.LocalName);
        }
            [Fact]
        public void TheSetupRequestHandlersService_AnswersTheStartUrl()
        {
            var handlerService = TestDatabase.Locator.GetInstance<Jalnotec.PunchOut.HttpHandlers.Interfaces.IPunchOutSetupRequestService>();

            var answer = handlerService.HandlePunchOutSetupRequest(this.SetupRequestXml("Secret#42"), "127.0.0.1", this.buyer + ".example");

            Assert.Contains("punchoutsessionrequest.isch", answer);
        }

        [Fact]
        public void ASetupRequestPostedFormEncoded_ToItsHandler_IsAnsweredWithTheStartUrl()
        {
            var output = new StringWriter();
            var body = Encoding.UTF8.GetBytes(HttpUtility.UrlEncode(this.SetupRequestXml("Secret#42")));
            var context = new HttpContext(new FormPost(this.buyer + ".example", body, output)) { ApplicationInstance = new HttpApplication() };

            new Jalnotec.PunchOut.HttpHandlers.Http.PunchOutSetupRequestHandler().ProcessRequest(context);
            context.Response.Flush();

            Assert.Contains("punchoutsessionrequest.isch", output.ToString());
        }

        /// <summary>A form-encoded POST to the setup request's address, as a buyer's system sends one.</summary>
        private class FormPost : System.Web.Hosting.SimpleWorkerRequest
        {
            private readonly string host;
            private readonly byte[] body;

            public FormPost(string host, byte[] body, TextWriter output)
                : base("Punchout/punchoutsetuprequest.isch", string.Empty, output)
            {
                this.host = host;
                this.body = body;
            }

            public override string GetHttpVerbName() => "POST";

            public override string GetServerName() => this.host;

            public override string GetKnownRequestHeader(int index) =>
                index == HeaderContentLength ? this.body.Length.ToString() : index == HeaderContentType ? "application/x-www-form-urlencoded" : null;

            public override byte[] GetPreloadedEntityBody() => this.body;

            public override bool IsEntireEntityBodyIsPreloaded() => true;
        }
    }
}
