/*
 * Exposes the version-1 email endpoints under api/v1/email: a GET that only answers OK, and two
 * reCAPTCHA-checked POSTs for tell-a-friend and contact-us. Each POST hands three things to the
 * inherited Execute: its body model, its request mapper and the matching service method. The
 * mappers' MapParameter and MapResult convert between the API models and the service parameter and
 * result types. Collaborators arrive through the constructor and are held read-only.
 */
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Email.Services;
using Jalnotec.Email.WebApi.V1.ApiModels;
using Jalnotec.Email.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Email.WebApi.V1
{
    [Route("api/v1/email")]
    public class EmailV1Controller : BaseApiController
    {
        private readonly ITellAFriendService _tellAFriendService;
        private readonly IPostTellAFriendMapper _postTellAFriendMapper;
        private readonly IContactUsService _contactUsService;
        private readonly IPostContactUsMapper _postContactUsMapper;

        public EmailV1Controller(
            ICookieManager cookieManager, 
            ITellAFriendService tellAFriendService,
            IPostTellAFriendMapper postTellAFriendMapper,
            IContactUsService contactUsService,
            IPostContactUsMapper postContactUsMapper) : base(cookieManager)
        {
            this._tellAFriendService = tellAFriendService;
            this._postTellAFriendMapper = postTellAFriendMapper;
            this._contactUsService = contactUsService;
            this._postContactUsMapper = postContactUsMapper;
        }

        [HttpGet]
        [Route("", Name = "EmailsV1")]
        [ResponseType(typeof(System.Web.Http.Results.OkResult))]
        public IHttpActionResult Get()
        {
            // Returns an empty 200 OK and calls no service.
            return Ok();
        }

        [HttpPost]
        [Route("tellafriend", Name = "EmailsV1TellAFriend")]
        [ResponseType(typeof(TellAFriendModel))]
        [ValidateReCaptcha(Location = "ShareProduct")]
        public IHttpActionResult PostTellAFriend([FromBody]TellAFriendModel tellAFriendModel)
        {
            // The tell-a-friend model goes to Execute as received, without the tag stripping
            // applied to the contact-us fields.
            return this.Execute(this._postTellAFriendMapper, this._tellAFriendService.TellAFriend, tellAFriendModel);
        }

        [HttpPost]
        [Route("contactUs", Name = "EmailsV1ContactUs")]
        [ResponseType(typeof(ContactUsModel))]
        [ValidateReCaptcha(Location = "ContactUs")]
        public IHttpActionResult PostContactUs([FromBody]ContactUsModel contactUsModel)
        {
            // Each text field is stripped of HTML tags before mapping, so the values copied into
            // the email model carry no markup; EmailTo is left as sent. A missing body leaves
            // contactUsModel null, and this first access throws.
            contactUsModel.FirstName = contactUsModel.FirstName.StripHtmlTags();
            contactUsModel.LastName = contactUsModel.LastName.StripHtmlTags();
            contactUsModel.EmailAddress = contactUsModel.EmailAddress.StripHtmlTags();
            contactUsModel.PhoneNumber = contactUsModel.PhoneNumber.StripHtmlTags();
            contactUsModel.Topic = contactUsModel.Topic.StripHtmlTags();
            contactUsModel.Message = contactUsModel.Message.StripHtmlTags();
            return this.Execute(this._postContactUsMapper, this._contactUsService.SubmitContactUsForm, contactUsModel);
        }
    }
}
