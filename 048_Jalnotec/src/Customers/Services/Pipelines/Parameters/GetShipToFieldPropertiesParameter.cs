/*
 * Carries the ids that GetShipToFieldProperties loads; a missing bill-to ends that pipe with
 * RecordNotFound, while the ship-to is passed on as found.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Customers.Services.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Customers.Services.Pipelines.Parameters
{
    public class GetShipToFieldPropertiesParameter : PipeParameterBase
    {
        public GetShipToFieldPropertiesParameter(Guid billToId, Guid shipToId)
        {
            this.BillToId = billToId;
            this.ShipToId = shipToId;
        }

        public Guid BillToId { get; set; }

        public Guid ShipToId { get; set; }
    }
}
