/*
 * Result of adding a quote message, carrying it as an RfqMessageDto.
 */
using Jalnotec.Core.Services;
using Jalnotec.Rfq.Services.Dtos;

namespace Jalnotec.Rfq.Services.Results
{
    public class AddMessageResult : ResultBase
    {
        public RfqMessageDto MessageAudit { get; set; }
    }
}
