/*
 * Exposes the Spreedly drop-in configuration to the admin client through a Web API GET at
 * api/v1/admin/spreedlyconfig, with authorization tied to credit card transactions. The payment
 * setting is checked first: when Spreedly drop-in is off the request gets a 400 with a message,
 * otherwise the DTO from the utilities is returned with a 200.
 */
namespace Jalnotec.Admin.Controllers
{
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using System.Web.Http;
    using Jalnotec.Admin.Attributes;
    using Jalnotec.Data.Entities;

    [AdminApiAuthorization(typeof(CreditCardTransaction))]
    [RoutePrefix("api/v1/admin/spreedlyconfig")]
    public class SpreedlyConfigController : ApiController
    {
        private PaymentSettings _paymentSettings;
        private ISpreedlyUtilities _spreedlyUtilities;

        public SpreedlyConfigController(PaymentSettings paymentSettings
            , ISpreedlyUtilities spreedlyUtilities)
        {
            _paymentSettings = paymentSettings;
            _spreedlyUtilities = spreedlyUtilities;
        }

        [Route("", Name = "SpreedlyConfig")]
        public IHttpActionResult Get()
        {
            if (!_paymentSettings.UseSpreedlyDropIn())
            {
                return base.BadRequest("Spreedly is not enabled");
            }
            var spreedlyDto = _spreedlyUtilities.GetSpreedlyDto();
            return base.Ok(spreedlyDto);
        }
    }
}
