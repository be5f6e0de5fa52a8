/*
 * Returns the Adyen configuration to authorized callers at api/v1/adyen/config. It does so only
 * when the payment settings select Adyen as the payment iframe type.
 */
namespace Jalnotec.Websites.WebApi.V1
{
    using System.Web.Http;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Microsoft.AspNetCore.Authorization;
    using Microsoft.AspNetCore.Mvc;

    /// <summary>Route for Adyen V1</summary>
    [Authorize]
    [Route("api/v1/adyen")]
    public class AdyenV1Controller : ApiController
    {
        /// <summary>
        /// Read on each request to decide whether Adyen is the active iframe type.
        /// </summary>
        private readonly PaymentSettings _paymentSettings;

        /// <summary>
        /// Builds the AdyenDto that is returned once the iframe check passes.
        /// </summary>
        private readonly IAdyenUtilities _adyenUtilities;

        public AdyenV1Controller(
            PaymentSettings paymentSettings,
            IAdyenUtilities adyenUtilities)
        {
            _paymentSettings = paymentSettings;
            _adyenUtilities = adyenUtilities;
        }

        /// <summary>Gets the Adyen configuration.</summary>
        [Route("config", Name = "AdyenConfigV1")]
        [HttpGet]
        public IActionResult Get()
        {
            // Any other iframe type gets a 400 with a fixed message, and GetAdyenDto is not
            // called.
            if (_paymentSettings.UsePaymentSettingsIFrame != PaymentGatewayIFrameType.Adyen)
            {
                return this.BadRequest("Adyen is not enabled");
            }

            AdyenDto model = _adyenUtilities.GetAdyenDto();

            return this.Ok(model);
        }
    }
}
