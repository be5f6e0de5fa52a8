/*
 * Returns TokenEx iframe configuration to authorized callers, using the eCheck or card variant per
 * the isECheck query flag, and refuses with 400 when payment settings disable that variant's
 * iframe.
 */
using System.Web.Http;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Websites.WebApi.V1
{
    [Authorize]
    [RoutePrefix("api/v1/tokenexconfig")]
    public class TokenExConfigV1Controller : ApiController
    {
        private readonly PaymentSettings paymentSettings;
        private readonly ITokenExUtilities tokenExUtilities;

        public TokenExConfigV1Controller(PaymentSettings paymentSettings, ITokenExUtilities tokenExUtilities)
        {
            this.paymentSettings = paymentSettings;
            this.tokenExUtilities = tokenExUtilities;
        }

        [Route(Name = "TokenExConfigV1")]
        public IHttpActionResult Get([FromUri] string token = null, [FromUri] bool isECheck = false)
        {
            // Each variant has its own setting, so card and eCheck iframes can be enabled
            // independently.
            if (isECheck ? !paymentSettings.UseEcheckTokenExIFrame() : !paymentSettings.UseTokenExIFrame())
            {
                return this.BadRequest("TokenEx is not enabled");
            }

            // token passes through as given, null when omitted from the query.
            var result = isECheck ? tokenExUtilities.GetECheckTokenExDto(token) : tokenExUtilities.GetTokenExDto(token);

            return this.Ok(result);
        }
    }
}
