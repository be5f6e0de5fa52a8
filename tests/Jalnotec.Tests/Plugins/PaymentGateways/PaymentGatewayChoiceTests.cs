/*
 * Checks that each gateway name placed in PaymentSettings.Gateway resolves, as a named
 * registration in a child of the application container, to that name's class. Each theory row also
 * checks that the resolved gateway completes a sale. The settings of all eight gateways are
 * registered on every row, not only the named one's, so whichever gateway a row picks finds mocked
 * credentials, and for Vantiv and Orbital a sandbox URL on the StandIn. The cache is cleared
 * before and after each row so that anything cached for one gateway is not served to the next.
 */
namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System;
    using Jalnotec.Core.Caching;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.PaymentGateway.Adyen;
    using Jalnotec.PaymentGateway.AuthorizeDotNet;
    using Jalnotec.PaymentGateway.Cenpos;
    using Jalnotec.PaymentGateway.CyberSource;
    using Jalnotec.PaymentGateway.EBizCharge;
    using Jalnotec.PaymentGateway.Orbital;
    using Jalnotec.PaymentGateway.Vantiv;
    using Jalnotec.PaymentGateway.VantivExpress;
    using Jalnotec.Tests.Data;
    using Moq;
    using Unity;
    using Xunit;

    /// <summary>
    /// The gateway that the payment settings name, as the container the start builds gives it (by its
    /// DependencyName, as PaymentGatewayFactory asks for it), paying against the stand-in.
    /// </summary>
    [Collection("Payment gateways")]
    public class PaymentGatewayChoiceTests
    {
        /// <summary>
        /// Kept so each row can switch the shared StandIn to approving before paying.
        /// </summary>
        private readonly GatewayStandInFixture fixture;

        public PaymentGatewayChoiceTests(GatewayStandInFixture fixture)
        {
            this.fixture = fixture;
        }

        [Theory]
        [InlineData("AuthorizeDotNet", typeof(PaymentGatewayAuthorizeDotNet))]
        [InlineData("CyberSource", typeof(PaymentGatewayCyberSource))]
        [InlineData("Vantiv", typeof(PaymentGatewayVantiv))]
        [InlineData("Adyen", typeof(PaymentGatewayAdyen))]
        [InlineData("Orbital", typeof(PaymentGatewayOrbital))]
        [InlineData("EBizCharge", typeof(PaymentGatewayEBizCharge))]
        [InlineData("VantivExpress", typeof(PaymentGatewayVantivExpress))]
        [InlineData("Cenpos", typeof(PaymentGatewayCenpos))]
        public void TheSettingsGateway_IsTheOneOfThatName_AndPays(string name, Type type)
        {
            // A request of its own (no card handling an earlier test resolved), and a child of the start's
            // container, so that these settings stay out of the other tests.
            FallBackCache.Clear();
            var container = ((IUnityContainer)TestDatabase.Locator.GetInstance(typeof(IUnityContainer))).CreateChildContainer();
            // A Mock with Setup, because the row's name is the only value that changes between
            // runs, while ProfileTokenization stays the same.
            var paymentSettings = new Mock<PaymentSettings>();
            paymentSettings.Setup(o => o.Gateway).Returns(name);
            paymentSettings.Setup(o => o.UsePaymentSettingsIFrame).Returns(PaymentGatewayIFrameType.ProfileTokenization);
            container.RegisterInstance(paymentSettings.Object);
            container.RegisterInstance(Mock.Of<AuthorizeDotNetSettings>(o => o.MerchantId == "api-login" && o.TransactionKey == "key"));
            container.RegisterInstance(Mock.Of<CyberSourceSettings>(o => o.MerchantId == "merchant"));
            // Only Vantiv and Orbital are given a SandboxUrl; the other settings carry credentials
            // alone.
            container.RegisterInstance(Mock.Of<VantivSettings>(o => o.SandboxUrl == "http://127.0.0.1:18091/vantiv" && o.ConnectionUsername == "user" && o.ReportGroup == "Web"));
            container.RegisterInstance(Mock.Of<AdyenSettings>(o => o.ApiKey == "api-key" && o.TestMode));
            container.RegisterInstance(Mock.Of<EBizChargeSettings>(o => o.UserId == "user"));
            // VantivExpress and Cenpos reuse the static Settings() of their own test classes, so
            // both tests exercise the same configuration.
            container.RegisterInstance(VantivExpressTests.Settings());
            container.RegisterInstance(CenposTests.Settings());
            container.RegisterInstance(Mock.Of<OrbitalSettings>(o => o.SandboxUrl == "http://127.0.0.1:18091/orbital" && o.MerchantId == "M100" && o.Bin == "000001" && o.TerminalId == "001"));

            // The name is read back from the container's PaymentSettings and used as the
            // registration name. A name with no registration makes Resolve throw here, before the
            // type check.
            var gateway = container.Resolve<IPaymentGateway>(container.Resolve<PaymentSettings>().Gateway);
            Assert.IsType(type, gateway);

            // The shared StandIn may have been left declining by another class, so approving is
            // set before the sale.
            this.fixture.StandIn.SetApproving(true);
            Assert.True(gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Sale, "4111111111111111", 10m)).Success);
            // This clear is not in a finally, so a failed assertion skips it; the next row still
            // starts with its own clear.
            FallBackCache.Clear();
        }
    }
}
