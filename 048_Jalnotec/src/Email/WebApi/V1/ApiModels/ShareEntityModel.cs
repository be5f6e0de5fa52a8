/*
 * Carries an email-sharing request for a named entity through the API, with every field a plain
 * settable string.
 */
using Jalnotec.Core.WebApi;

namespace Jalnotec.Email.WebApi.V1.ApiModels
{
    public class ShareEntityModel : BaseModel
    {
        public string EmailTo { get; set; }

        public string EmailFrom { get; set; }

        public string Subject { get; set; }

        public string Message { get; set; }

        public string EntityId { get; set; }

        public string EntityName { get; set; }
    }
}
