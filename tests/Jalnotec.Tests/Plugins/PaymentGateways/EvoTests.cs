/*
 * Drives PaymentGatewayEvo through a real EvoClient in two ways. The first test sends an
 * authorization, captures and a credit to the fixture's StandIn and flips its approving switch to
 * get declines. The second replaces the HTTP handler under one shared HttpClient and records each
 * request's headers, to show that two devices' clients never leave their credentials on the shared
 * client. The Collection attribute puts this class in xUnit's "Payment gateways" collection, whose
 * tests do not run in parallel with one another.
 */
namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.PaymentGateway.Evo;
    using Jalnotec.PaymentGateway.Evo.Service;
    using Moq;
    using Moq.Protected;
    using PaymentGatewayStandIn;
    using Xunit;

    /// <summary>The "Evo" gateway (062) through its client, against the stand-in's Evo API.</summary>
    [Collection("Payment gateways")]
    public class EvoTests
    {
        /// <summary>
        /// Gives access to the StandIn, whose approving switch the first test sets before each
        /// call.
        /// </summary>
        private readonly GatewayStandInFixture fixture;

        private readonly PaymentGatewayEvo gateway;

        /// <summary>
        /// xUnit passes in the fixture shared by the "Payment gateways" collection.
        /// </summary>
        public EvoTests(GatewayStandInFixture fixture)
        {
            this.fixture = fixture;
            // Only the device id, device password and gateway name are set up; every other
            // EvoSettings member keeps Moq's default.
            var settings = new Mock<EvoSettings>();
            settings.Setup(o => o.DeviceId).Returns("device:1");
            settings.Setup(o => o.DevicePassword).Returns("device-pass");
            settings.Setup(o => o.GatewayName).Returns("EVO US_CC");
            // The same tokenEx instance goes to both the gateway and its client.
            var tokenEx = GatewayStandInFixture.TokenEx();
            this.gateway = new PaymentGatewayEvo(tokenEx, settings.Object, new EvoClient(new HttpClientProvider(), tokenEx, settings.Object));
        }

        [Fact]
        public void Book_ThenPartialShipAndCredit_AreApproved_WhileTheStandInIsUnsetTheyAreDenied()
        {
            // With approving off, the authorization is refused and its only response message is
            // "Declined".
            this.fixture.StandIn.SetApproving(false);
            var unpaid = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Authorization, "4111111111111111", 30m));
            Assert.False(unpaid.Success);
            Assert.Equal("Declined", unpaid.ResponseMessages.Single());

            this.fixture.StandIn.SetApproving(true);
            // This authorization of 30 is the one the later calls refer to through its
            // ResponseToken.
            var book = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Authorization, "4111111111111111", 30m));
            Assert.True(book.Success);
            Assert.True(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Capture, "4111111111111111", 20m, book.ResponseToken)).Success);
            // A second capture of 20 against the same token would bring the total captured to 40
            // against the 30 authorized, and the test expects it to fail.
            Assert.False(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Capture, "4111111111111111", 20m, book.ResponseToken)).Success);
            // A credit of 20 against the same authorization is still approved after the refused
            // capture.
            Assert.True(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Credit, "4111111111111111", 20m, book.ResponseToken)).Success);
        }

        /// <summary>Two websites' devices on the provider's one client for the gateway: each request carries its own device's credentials and one Accept, and the shared client keeps none of them.</summary>
        [Fact]
        public void TwoDevices_OnTheSharedClient_EachSendOnlyTheirOwnHeaders()
        {
            // Each entry holds the decoded id:password of one request, a space, then that
            // request's Accept values joined with commas.
            var sent = new List<string>();
            var handler = new Mock<HttpMessageHandler>();
            handler.Protected().Setup<Task<HttpResponseMessage>>("SendAsync", ItExpr.IsAny<HttpRequestMessage>(), ItExpr.IsAny<CancellationToken>()).Returns((HttpRequestMessage request, CancellationToken token) =>
            {
                // The Basic scheme's parameter is the base64 of "id:password", which is why
                // decoding it gives "A:A-pass" for device A.
                sent.Add(Encoding.ASCII.GetString(Convert.FromBase64String(request.Headers.Authorization.Parameter)) + " " + string.Join(",", request.Headers.Accept));
                // Each call gets a new response with the default 200 status and a body of "[]".
                return Task.FromResult(new HttpResponseMessage { Content = new StringContent("[]") });
            });
            // One HttpClient over the recording handler, returned for both devices.
            var shared = new HttpClient(handler.Object);
            var provider = new Mock<HttpClientProvider>();
            // The setup matches any Uri but only a null second argument.
            provider.Setup(o => o.GetHttpClient(It.IsAny<Uri>(), null)).Returns(shared);
            // Each device gets its own settings and a new EvoClient, but through the same
            // provider, and so the same HttpClient.
            foreach (var device in new[] { "A", "B" })
            {
                var settings = new Mock<EvoSettings>();
                settings.Setup(o => o.DeviceId).Returns(device);
                settings.Setup(o => o.DevicePassword).Returns(device + "-pass");
                // GetWallet("1") makes the one request that the handler records.
                new EvoClient(provider.Object, GatewayStandInFixture.TokenEx(), settings.Object).GetWallet("1");
            }

            // Exactly two requests, in order, each with its own device's credentials and a single
            // Accept value; an Accept added to the shared client's defaults on each construction
            // would show up twice on device B's request.
            Assert.Equal(new[] { "A:A-pass application/json", "B:B-pass application/json" }, sent);
            // Neither client left an Authorization header on the shared client's defaults.
            Assert.Null(shared.DefaultRequestHeaders.Authorization);
        }
    }
}
