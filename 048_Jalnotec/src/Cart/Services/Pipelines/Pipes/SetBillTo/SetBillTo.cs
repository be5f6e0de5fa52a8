/*
 * Copies the chosen bill-to customer onto the cart: the customer link, number and terms, and each
 * BT contact and address field. A null BillTo leaves the cart as it was, and the SetShipTo pipe at
 * Order 200 repeats that same check.
 */
using System.Linq;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.SetBillTo
{
	public sealed class SetBillTo : IPipe<SetBillToParameter, SetBillToResult>
	{
		public int Order => 100;

		public SetBillToResult Execute(IUnitOfWork unitOfWork, SetBillToParameter parameter, SetBillToResult result)
		{
			var cart = parameter.Cart;
			var billTo = parameter.BillTo;

			if (billTo == null)
			{
				return result;
			}

			cart.Customer = billTo;
			cart.CustomerId = billTo.Id;
			cart.CustomerNumber = billTo.CustomerNumber;
			cart.TermsCode = billTo.TermsCode;
			cart.BTCompanyName = billTo.CompanyName;
			cart.BTFirstName = billTo.FirstName;
			cart.BTMiddleName = billTo.MiddleName;
			cart.BTLastName = billTo.LastName;
			cart.BTPhone = billTo.Phone;
			cart.BTAddress1 = billTo.Address1;
			cart.BTAddress2 = billTo.Address2;
			cart.BTAddress3 = billTo.Address3;
			cart.BTAddress4 = billTo.Address4;
			cart.BTCity = billTo.City;

			// The state name comes from the loaded State, else a lookup by StateId, else an empty
			// string; a StateId with no matching row yields null.
			if (billTo.State != null)
			{
				cart.BTState = billTo.State.Name;
			}
			else if (billTo.StateId.HasValue)
			{
				cart.BTState = unitOfWork.GetRepository<State>().GetTable().FirstOrDefault(x => x.Id == billTo.StateId)?.Name;
			}
			else
			{
				cart.BTState = string.Empty;
			}

			cart.BTPostalCode = billTo.PostalCode;
			// Country has no final else, so when neither Country nor CountryId is set, the cart
			// keeps its previous BTCountry.
			if (billTo.Country != null)
			{
				cart.BTCountry = billTo.Country.Name;
			}
			else if (billTo.CountryId.HasValue)
			{
				cart.BTCountry = unitOfWork.GetRepository<Country>().GetTable().FirstOrDefault(x => x.Id == billTo.CountryId)?.Name;
			}

			cart.BTEmail = billTo.Email;

			return result;
		}
	}
}
