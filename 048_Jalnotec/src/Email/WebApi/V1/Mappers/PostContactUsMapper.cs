/*
 * Converts a contact-us API model into the ContactUsParameter the contact-us service takes. The
 * form fields are copied into a dynamic ExpandoObject that becomes the email model, and the
 * recipient and topic are also set directly on the parameter. Both methods are virtual, so a
 * subclass can change either mapping.
 */
using System.Dynamic;
using System.Net.Http;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Email.Services.Parameters;
using Jalnotec.Email.Services.Results;
using Jalnotec.Email.WebApi.V1.ApiModels;
using Jalnotec.Email.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Email.WebApi.V1.Mappers
{
    public class PostContactUsMapper : IPostContactUsMapper
    {
        protected readonly IUrlHelper UrlHelper;

        public PostContactUsMapper(IUrlHelper urlHelper)
        {
            this.UrlHelper = urlHelper;
        }

        public virtual ContactUsParameter MapParameter(ContactUsModel contactUsModel, HttpRequestMessage request)
        {
            var contactUsParameter = new ContactUsParameter();
            
            dynamic emailModel = new ExpandoObject();
            emailModel.FirstName = contactUsModel.FirstName;
            emailModel.LastName = contactUsModel.LastName;
            emailModel.PhoneNumber = contactUsModel.PhoneNumber;
            // EmailAddress is stored under the key Email, so anything reading the email model must
            // use that name.
            emailModel.Email = contactUsModel.EmailAddress;
            emailModel.Topic = contactUsModel.Topic;
            emailModel.Message = contactUsModel.Message;

            contactUsParameter.EmailTo = contactUsModel.EmailTo;
            contactUsParameter.EmailModel = emailModel;
            contactUsParameter.Topic = contactUsModel.Topic;

            return contactUsParameter;
        }

        public virtual ContactUsModel MapResult(ContactUsResult serviceResult, HttpRequestMessage request)
        {
            return new ContactUsModel();
        }
    }
}
