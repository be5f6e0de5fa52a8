/*
 * Holds one quote message's creation time, body and sender display name.
 */
namespace Jalnotec.Rfq.Services.Results
{
    using System;

    public class GetRfqMessageResult
    {
        public DateTimeOffset CreatedDate { get; set; }

        public string Body { get; set; }

        public string DisplayName { get; set; }
    }
}
