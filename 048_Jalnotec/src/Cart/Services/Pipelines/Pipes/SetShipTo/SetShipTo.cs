/*
 * Copies a ship-to onto the cart in two stages. The first stage sets data every cart needs: the
 * ship-to link, sequence, salesperson, ship flags and tax codes. The second stage, skipped for
 * pick-up carts, sets the ST address fields and the default warehouse, which is pushed down to the
 * order lines when it changes.
 */
using System.Linq;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.SetShipTo
{
	public sealed class SetShipTo : IPipe<SetShipToParameter, SetShipToResult>
	{
		private readonly ICustomerOrderUtilities _customerOrderUtilities;

		public SetShipTo(ICustomerOrderUtilities customerOrderUtilities)
		{
			_customerOrderUtilities = customerOrderUtilities;
		}

		public int Order => 200;

		public SetShipToResult Execute(IUnitOfWork unitOfWork, SetShipToParameter parameter, SetShipToResult result)
		{
			var cart = parameter.Cart;
			var shipTo = parameter.ShipTo;

			if (shipTo == null)
			{
				return result;
			}

			cart.ShipTo = shipTo;
			cart.ShipToId = shipTo.Id;
			cart.CustomerSequence = shipTo.CustomerSequence;
			// The salesperson falls back to the bill-to customer's primary salesperson, and
			// becomes null when neither has one.
			cart.SalespersonId = shipTo.PrimarySalespersonId ?? cart.Customer?.PrimarySalespersonId;
			cart.ShipEarly = shipTo.ShipEarly;
			cart.ShipPartial = shipTo.ShipPartial;

			// An empty or null ship-to tax code falls back to the customer's code for that slot;
			// each slot is chosen independently.
			var taxCode1 = string.IsNullOrEmpty(shipTo.TaxCode1) ? cart.Customer?.TaxCode1 : shipTo.TaxCode1;
			var taxCode2 = string.IsNullOrEmpty(shipTo.TaxCode2) ? cart.Customer?.TaxCode2 : shipTo.TaxCode2;
			_customerOrderUtilities.SetTaxCode1(cart, taxCode1);
			_customerOrderUtilities.SetTaxCode2(cart, taxCode2);

			// Pick-up carts set ExitPipeline and return here, so their ST address fields and
			// warehouses are left as they were.
			if (cart.FulfillmentMethod.EqualsIgnoreCase(FulfillmentMethod.PickUp.ToString()))
			{
				result.ExitPipeline = true;
				return result;
			}

			cart.STCompanyName = shipTo.CompanyName;
			cart.STFirstName = shipTo.FirstName;
			cart.STMiddleName = shipTo.MiddleName;
			cart.STLastName = shipTo.LastName;
			cart.STPhone = shipTo.Phone;
			cart.STAddress1 = shipTo.Address1;
			cart.STAddress2 = shipTo.Address2;
			cart.STAddress3 = shipTo.Address3;
			cart.STAddress4 = shipTo.Address4;
			cart.STCity = shipTo.City;

			// State is resolved from the loaded State, then by lookup on StateId, then as an empty
			// string; Country has no empty-string fallback.
			if (shipTo.State != null)
			{
				cart.STState = shipTo.State.Name;
			}
			else if (shipTo.StateId.HasValue)
			{
				cart.STState = unitOfWork.GetRepository<State>().GetTable().FirstOrDefault(x => x.Id == shipTo.StateId)?.Name;
			}
			else
			{
				cart.STState = string.Empty;
			}

			cart.STPostalCode = shipTo.PostalCode;
			if (shipTo.Country != null)
			{
				cart.STCountry = shipTo.Country.Name;
			}
			else if (shipTo.CountryId.HasValue)
			{
				cart.STCountry = unitOfWork.GetRepository<Country>().GetTable().FirstOrDefault(x => x.Id == shipTo.CountryId)?.Name;
			}

			cart.STEmail = shipTo.Email;

			var oldWarehouseId = cart.DefaultWarehouseId;
			// The warehouse comes from the ship-to, else its parent, else the repository default.
			cart.DefaultWarehouse = shipTo.DefaultWarehouse ?? shipTo.Parent?.DefaultWarehouse ?? unitOfWork.GetTypedRepository<IWarehouseRepository>().GetDefault();
			cart.DefaultWarehouseId = cart.DefaultWarehouse?.Id;
			// Lines are reassigned only when the id changes. For example, a cart at warehouse 5
			// whose ship-to has none but whose parent uses 7 moves every line to 7, while an
			// unchanged id leaves the lines' own warehouses alone.
			if (oldWarehouseId != cart.DefaultWarehouseId)
			{
				foreach (var orderLine in cart.OrderLines)
				{
					orderLine.Warehouse = cart.DefaultWarehouse;
					orderLine.WarehouseId = cart.DefaultWarehouseId;
				}
			}

			return result;
		}
	}
}
