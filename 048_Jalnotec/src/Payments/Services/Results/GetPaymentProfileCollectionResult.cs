/*
 * Paged list of stored payment profiles; the constructor starts with an empty list, so a new
 * result with no profiles has an empty collection, not null.
 */
using System.Collections.Generic;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Services;

namespace Jalnotec.Payments.Services.Results
{
    public class GetPaymentProfileCollectionResult : PagingResultBase
    {
        public GetPaymentProfileCollectionResult()
        {
            this.PaymentProfiles = new List<PaymentProfileDto>();
        }

        public ICollection<PaymentProfileDto> PaymentProfiles { get; set; }
    }
}
