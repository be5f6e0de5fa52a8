/*
 * Pairs a user Id with the list of ship-to records sent for that user in one update.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Account.Services.Dtos;
using Jalnotec.Core.Services;

namespace Jalnotec.Account.Services.Parameters
{
    public class UpdateAccountShipToCollectionParameter : ParameterBase
    {
        public Guid UserId { get; set; }

        public List<AccountShipToDto> ShipToCollection { get; set; }
    }
}
