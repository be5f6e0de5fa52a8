/*
 * API model for one message on a quote, linked by QuoteId, with a display name, message text, body
 * and creation date.
 */
using System;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Rfq.WebApi.V1.ApiModels
{
    public class MessageModel : BaseModel
    {
        public Guid QuoteId { get; set; }

        public DateTime CreatedDate;

        public string Message { get; set; }

        public string DisplayName { get; set; }

        public string Body { get; set; }
    }
}
