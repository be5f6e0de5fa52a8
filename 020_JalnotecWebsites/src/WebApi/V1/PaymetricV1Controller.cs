/*
 * Gives authenticated callers the Paymetric configuration and a response-packet token. Both
 * actions first require the payment iframe setting to select Paymetric; otherwise they answer 400
 * with a fixed message.
 */
using System.Threading;

namespace Jalnotec.Websites.WebApi.V1
{
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using System.Web.Http;
    using System.Threading.Tasks;

    [Authorize]
    [RoutePrefix("api/v1/paymetric")]
    public class PaymetricV1Controller : System.Web.Http.ApiController
    {
        private readonly PaymentSettings paymentSettings;
        private readonly PaymetricUtilities paymetricUtilities;

        public PaymetricV1Controller(PaymentSettings paymentSettings, PaymetricUtilities paymetricUtilities)
        {
            this.paymentSettings = paymentSettings;
            this.paymetricUtilities = paymetricUtilities;
        }

        /// <summary>
        /// Despite the Get name, [HttpPost] makes this a POST-only action. Web API binds
        /// cancellationToken to the request's cancellation.
        /// </summary>
        [Route("config", Name = "PaymetricConfigV1")]
        [HttpPost]
        public async Task<IHttpActionResult> GetConfigAsync(CancellationToken cancellationToken)
        {
            if (this.paymentSettings.UsePaymentSettingsIFrame != PaymentGatewayIFrameType.Paymetric)
            {
                return this.BadRequest("Paymetric is not enabled");
            }

            var dto = await this.paymetricUtilities.GetPaymetricDtoAsync(cancellationToken);
            // An unsuccessful DTO becomes 400 carrying its own message; a successful one is
            // returned whole with 200.
            if (!dto.Success)
            {
                return this.BadRequest(dto.Message);
            }

            return this.Ok(dto);
        }


        /// <summary>
        /// With no verb attribute, Web API falls back to the method-name convention, so the Get
        /// prefix makes this a GET action.
        /// </summary>
        [Route("responsepacket", Name = "PaymetricResponsePacketV1")]
        public async Task<IHttpActionResult> GetResponsePacketAsync(CancellationToken cancellationToken, [FromUri] string accessToken = null)
        {
            if (this.paymentSettings.UsePaymentSettingsIFrame != PaymentGatewayIFrameType.Paymetric)
            {
                return this.BadRequest("Paymetric is not enabled");
            }

            // accessToken comes from the query string and is null when absent. It is passed
            // straight through, and whatever the utility returns is sent with 200.
            var result = await this.paymetricUtilities.GetResponsePacketTokenAsync(accessToken, cancellationToken);

            return this.Ok(result);
        }
    }
}
