/*
 * Returns TokenEx iframe configuration to the admin client through a Web API GET at
 * api/v1/admin/tokenexconfig, with authorization tied to credit card transactions.
 */
namespace Jalnotec.Admin.Controllers
{
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using System.Web.Http;
    using Jalnotec.Admin.Attributes;
    using Jalnotec.Data.Entities;

    [AdminApiAuthorization(typeof(CreditCardTransaction))]
    [RoutePrefix("api/v1/admin/tokenexconfig")]
    public class TokenExConfigController : ApiController
    {
        private PaymentSettings _paymentSettings;
        private ITokenExUtilities _tokenExUtilities;

        public TokenExConfigController(PaymentSettings paymentSettings
            , ITokenExUtilities tokenExUtilities)
        {
            _paymentSettings = paymentSettings;
            _tokenExUtilities = tokenExUtilities;
        }

        [Route("", Name = "TokenExConfig")]
        public IHttpActionResult Get([FromUri] bool isECheck = false)
        {
            // The isECheck flag picks which setting must be on: the eCheck iframe setting when
            // true, the card iframe setting otherwise. When the chosen setting is off the request
            // gets a 400 with a message; otherwise the matching DTO is returned.
            if ((isECheck && !_paymentSettings.UseEcheckTokenExIFrame()) || (!isECheck && !_paymentSettings.UseTokenExIFrame()))
            {
                return base.BadRequest("TokenEx is not enabled");
            }
            var tokenExDto = isECheck
                ? _tokenExUtilities.GetECheckTokenExDto()
                : _tokenExUtilities.GetTokenExDto();
            return base.Ok(tokenExDto);
        }
    }
}
