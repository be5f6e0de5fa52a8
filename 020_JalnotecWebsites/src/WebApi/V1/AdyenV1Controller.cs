/*
 * Returns the Adyen configuration object to authenticated callers, but only when the payment
 * iframe setting selects Adyen.
 */
namespace Jalnotec.Websites.WebApi.V1
{
    using System.Web.Http;

    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;


    /// <summary>
    /// [Authorize] makes Web API reject unauthenticated requests before Get runs.
    /// </summary>
    [Authorize]
    [RoutePrefix("api/v1/adyen")]
    public class AdyenV1Controller : System.Web.Http.ApiController
    {
        private readonly IAdyenUtilities adyenUtilities;
        private readonly PaymentSettings paymentSettings;

        public AdyenV1Controller(PaymentSettings paymentSettings, IAdyenUtilities adyenUtilities)
        {
            this.paymentSettings = paymentSettings;
            this.adyenUtilities = adyenUtilities;
        }

        [Route("config", Name = "AdyenConfigV1")]
        [HttpGet]
        public IHttpActionResult Get()
        {
            // Any other iframe type yields 400 with a fixed message, and the utilities are never
            // called. Otherwise the DTO is returned with 200.
            if (this.paymentSettings.UsePaymentSettingsIFrame != PaymentGatewayIFrameType.Adyen)
            {
                return this.BadRequest("Adyen is not enabled");
            }

            var adyenDto = this.adyenUtilities.GetAdyenDto();

            return this.Ok(adyenDto);
        }
    }
}
