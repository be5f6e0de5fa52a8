/*
 * Checks TokenExUtilities according to the payment settings' iframe type. With the TokenEx iframe
 * it appends the response's TokenEx message header values to the error text and stores the PCI
 * token on the result. It also wraps values in triple braces, using CVV for a blank CVV value.
 * With any other iframe it leaves the message, the token and the values unchanged.
 */
namespace Jalnotec.Tests.Core
{
    using System;
    using System.Net;
    using System.Net.Http;
    using System.Text;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Exceptions;
    using Jalnotec.Core.Plugins.PaymentGateway.Results;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Moq;
    using Xunit;

    public class TokenExUtilitiesTests
    {
        private static TokenExUtilities Utilities(PaymentGatewayIFrameType frame)
        {
            // CallBase keeps the other settings' real behavior, and only the iframe type is fixed.
            var paymentSettings = new Mock<PaymentSettings> { CallBase = true };
            paymentSettings.Setup(o => o.UsePaymentSettingsIFrame).Returns(frame);
            return new TokenExUtilities(paymentSettings.Object, new HttpClientProvider());
        }

        [Fact]
        public void GatewayError_AddsTheTokenExHeaderToTheMessage_AndTheCardTokenIsKept()
        {
            var utilities = Utilities(PaymentGatewayIFrameType.TokenEx);
            var response = new HttpResponseMessage(HttpStatusCode.BadRequest);
            // The header's two values are expected to be joined with a semicolon after the
            // "TokenEx Exception: " prefix, followed by a new line.
            response.Headers.Add(TokenExUtilities.TokenExMessageHeaderName, new[] { "Invalid token", "Expired" });
            var message = new StringBuilder();

            utilities.HandleTokenExHeaderException(new SubmitTransactionException("Request failed", response), message);
            var result = new SubmitTransactionResult();
            utilities.SetPciToken("tok-123", result);

            Assert.Equal("TokenEx Exception: Invalid token;Expired" + Environment.NewLine, message.ToString());
            Assert.Equal("tok-123", result.PciToken);
            Assert.Equal("{{{4111}}}", utilities.GetTokenExValue("4111"));
            // A whitespace CVV becomes the literal CVV placeholder inside the braces.
            Assert.Equal("{{{CVV}}}", utilities.GetTokenExValue(" ", isCvv: true));
        }

        [Fact]
        public void OtherFrame_LeavesMessageTokenAndValuesAlone()
        {
            // Stands for any iframe type other than TokenEx.
            var utilities = Utilities(PaymentGatewayIFrameType.Paymetric);
            var response = new HttpResponseMessage(HttpStatusCode.BadRequest);
            response.Headers.Add(TokenExUtilities.TokenExMessageHeaderName, "Invalid token");
            var message = new StringBuilder();

            utilities.HandleTokenExHeaderException(new SubmitTransactionException("Request failed", response), message);
            var result = new SubmitTransactionResult();
            utilities.SetPciToken("tok-123", result);

            Assert.Equal(string.Empty, message.ToString());
            // The token is not set at all, so PciToken stays null.
            Assert.Null(result.PciToken);
            Assert.Equal("4111", utilities.GetTokenExValue("4111"));
        }
    }
}
