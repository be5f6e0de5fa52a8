/*
 * Paged request for stored payment profiles of an optional bill-to.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Payments.Services.Parameters
{
    public class GetPaymentProfileCollectionParameter : PagingParameterBase
    {
        public Guid? BillToId { get; set; }
    }

}
