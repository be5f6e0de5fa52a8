/*
 * Holds the fields of a contact-us form exchanged with the API, all as plain settable strings on
 * top of BaseModel.
 */
using Jalnotec.Core.WebApi;

namespace Jalnotec.Email.WebApi.V1.ApiModels
{
    public class ContactUsModel : BaseModel
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Message { get; set; }

        public string Topic { get; set; }

        public string PhoneNumber { get; set; }

        public string EmailAddress { get; set; }

        public string EmailTo { get; set; }
    }
}
