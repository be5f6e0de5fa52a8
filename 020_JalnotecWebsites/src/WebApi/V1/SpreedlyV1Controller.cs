/*
 * Returns the Spreedly configuration to authenticated callers when the payment iframe setting
 * selects Spreedly.
 */
namespace Jalnotec.Websites.WebApi.V1
{
    using System.Web.Http;

    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;


    /// <summary>
    /// [Authorize] rejects unauthenticated requests before the action runs.
    /// </summary>
    [Authorize]
    [RoutePrefix("api/v1/spreedly")]
    public class SpreedlyV1Controller : System.Web.Http.ApiController
    {
        private readonly PaymentSettings paymentSettings;
        private readonly ISpreedlyUtilities spreedlyUtilities;

        public SpreedlyV1Controller(PaymentSettings paymentSettings, ISpreedlyUtilities spreedlyUtilities)
        {
            this.paymentSettings = paymentSettings;
            this.spreedlyUtilities = spreedlyUtilities;
        }

        [Route("config", Name = "SpreedlyConfigV1")]
        [HttpGet]
        public IHttpActionResult Get()
        {
            // Every other iframe setting short-circuits with 400 and a fixed message, so the
            // utilities are not touched. Otherwise the result of GetSpreedlyDto is returned with
            // 200.
            if (this.paymentSettings.UsePaymentSettingsIFrame != PaymentGatewayIFrameType.Spreedly)
            {
                return this.BadRequest("Spreedly is not enabled");
            }

            var spreedlyDto = this.spreedlyUtilities.GetSpreedlyDto();

            return this.Ok(spreedlyDto);
        }
    }
}
