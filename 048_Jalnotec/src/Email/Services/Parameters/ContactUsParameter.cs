/*
 * Carries a contact-us request's recipient address, its topic and a dynamic ExpandoObject model
 * for the email.
 */
using System.Dynamic;
using Jalnotec.Core.Services;

namespace Jalnotec.Email.Services.Parameters
{
    public class ContactUsParameter : ParameterBase
    {
        public string EmailTo { get; set; }

        public string Topic { get; set; }

        public ExpandoObject EmailModel { get; set; }
    }
}
