/*
 * Paged request for a user's ship-to collection; the constructor makes the user Id a required
 * input.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Account.Services.Parameters
{
    public class GetAccountShipToCollectionParameter : PagingParameterBase
    {
        public GetAccountShipToCollectionParameter(Guid userId)
        {
            this.UserId = userId;
        }

        public Guid UserId { get; set; }
    }
}
