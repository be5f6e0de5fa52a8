/*
 * Carries the ids and switches for fetching one ship-to. GetShipTo in the update chain sets both
 * ids and leaves GetValidation at its default false.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Customers.Services.Parameters
{
    public class GetShipToParameter : ParameterBase
    {
        public Guid? BillToId { get; set; }

        public Guid? ShipToId { get; set; }

        public bool GetValidation { get; set; }

        [Obsolete("The State is always expanded in the mapper for the result object")]
        public bool GetState { get; set; }

        [Obsolete("The Country is always expanded in the mapper for the result object")]
        public bool GetCountry { get; set; }
    }
}
