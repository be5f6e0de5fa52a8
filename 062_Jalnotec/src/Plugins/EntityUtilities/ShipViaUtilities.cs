/*
 * Computes a shipping price for a ship-via option: a percentage of the amount plus enabled flat
 * charges, never below the minimum fee.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.EntityUtilities
{
	using System.Linq;

	public class ShipViaUtilities : EntityUtilities<ShipVia>, IShipViaUtilities
	{
        public ShipViaUtilities(IUnitOfWorkFactory unitOfWorkFactory): base(unitOfWorkFactory)
        {
		
        }

        public virtual decimal GetAmount(ShipVia shipVia, decimal amount)
        {
			// A ChargeAmount of 0 means 100%: amount 50 at ChargeAmount 10 gives 5, plus enabled
			// charges of 3, totals 8.
			amount = (amount * (((shipVia.ChargeAmount != 0M) ? shipVia.ChargeAmount : 100M) / 100M)) + shipVia.Carrier.ShipCharges.Concat(shipVia.ShipCharges).Where(c => c.Enable).Sum(c => c.Charge);
			return amount > shipVia.MinimumFee ? amount : shipVia.MinimumFee;
		}
	}
}
