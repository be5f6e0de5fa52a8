/*
 * Returns TokenEx iframe configuration to authorized callers, either for card entry or, when
 * isECheck is set, for e-check entry. Each mode is checked against its own payment setting before
 * any configuration is built.
 */
namespace Jalnotec.Websites.WebApi.V1
{
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Microsoft.AspNetCore.Authorization;
    using Microsoft.AspNetCore.Mvc;
    
    /// <summary>Route for TokenEx Config V1</summary>
    [Authorize]
    [Route("api/v1/tokenexconfig")]
    public class TokenExConfigV1Controller : ControllerBase
    {
        /// <summary>
        /// Supplies the two switches that separately turn card and e-check TokenEx entry on or off.
        /// </summary>
        private readonly PaymentSettings _paymentSettings;

        /// <summary>
        /// Builds the card or e-check TokenExDto once the matching switch is on.
        /// </summary>
        private readonly ITokenExUtilities _tokenExUtilities;

        public TokenExConfigV1Controller(
            PaymentSettings paymentSettings,
            ITokenExUtilities tokenExUtilities)
        {
            _paymentSettings = paymentSettings;
            _tokenExUtilities = tokenExUtilities;
        }

        /// <summary>Gets the TokenEx configuration for card or e-check entry.</summary>
        [Route("", Name = "TokenExConfigV1")]
        public IActionResult Get([FromQuery] string token = null, [FromQuery] bool isECheck = false)
        {
            // isECheck picks which switch is checked. For example, ?isECheck=true while the
            // e-check iframe is off gives a 400, even if the card iframe is on.
            if (isECheck ? !_paymentSettings.UseEcheckTokenExIFrame() : !_paymentSettings.UseTokenExIFrame())
            {
                return this.BadRequest("TokenEx is not enabled");
            }

            // token comes straight from the query string and is null when the caller leaves it
            // out.
            TokenExDto model = isECheck ? _tokenExUtilities.GetECheckTokenExDto(token) : _tokenExUtilities.GetTokenExDto(token);

            return this.Ok(model);
        }
    }
}
