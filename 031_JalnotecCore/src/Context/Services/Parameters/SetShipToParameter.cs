/*
 * Carries the unit of work and an optional ship-to id, defaulting to null, for a ship-to change.
 */
using System;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Core.Context.Services.Parameters
{
    public class SetShipToParameter
    {
        public SetShipToParameter(IUnitOfWork unitOfWork, Guid? shipToId = null)
        {
            UnitOfWork = unitOfWork;
            ShipToId = shipToId;
        }

        public IUnitOfWork UnitOfWork { get; set; }

        public Guid? ShipToId { get; set; }
    }
}
