/*
 * Creates a ship-to under the bill-to already loaded into result.BillTo, which the GetBillTo
 * handler at Order 600 supplies. The pipeline's initial-value step seeds the new Customer from
 * that bill-to, request fields then override it, country and state are resolved, and the
 * repository attaches it to the bill-to. After a single Save, the entity is stored in
 * result.ShipTo and its restriction group is refreshed for the handlers at 800 and 900. A failing
 * initial-value step returns its error and stops the chain before anything is saved.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Pipelines;
using Jalnotec.Customers.Services.Pipelines.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Repositories.Interfaces;
using System.Linq;

namespace Jalnotec.Customers.Services.Handlers.AddShipToHandler
{
    [DependencyName("AddShipTo")]
    public sealed class AddShipTo : HandlerBase<AddShipToParameter, AddShipToResult>
    {
        private readonly ICustomerPipeline _customerPipeline;
        private readonly ICustomerUtilities _customerUtilities;
        private readonly IRestrictionGroupRulesEngine _restrictionGroupRulesEngine;

        public AddShipTo(ICustomerPipeline customerPipeline, ICustomerUtilities customerUtilities, IRestrictionGroupRulesEngine restrictionGroupRulesEngine)
        {
            _customerPipeline = customerPipeline;
            _customerUtilities = customerUtilities;
            _restrictionGroupRulesEngine = restrictionGroupRulesEngine;
        }

        public override int Order => 700;

        public override AddShipToResult Execute(IUnitOfWork unitOfWork, AddShipToParameter parameter, AddShipToResult result)
        {
            var customerRepository = unitOfWork.GetTypedRepository<ICustomerRepository>();
            var shipTo = customerRepository.Create();
            // A null OneTimeAddress counts as false, so the ship-to is a regular address rather
            // than a drop-ship one.
            shipTo.IsDropShip = parameter.OneTimeAddress ?? false;

            // The bill-to is passed so the initial-value step can derive defaults from it, which
            // requires result.BillTo to be set already.
            var initialResult = _customerPipeline.SetShipToInitialValues(new SetShipToInitialValuesParameter(result.BillTo, shipTo));
            if (initialResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return CreateErrorServiceResult(result, initialResult.SubCode, initialResult.Message);
            }

            // These are assigned after the initial-value step so that request values win, and a
            // null request value becomes an empty string.
            shipTo.FirstName = parameter.FirstName ?? string.Empty;
            shipTo.LastName = parameter.LastName ?? string.Empty;
            shipTo.CompanyName = parameter.CompanyName ?? string.Empty;
            shipTo.Attention = parameter.Attention ?? string.Empty;
            shipTo.Address1 = parameter.Address1 ?? string.Empty;
            shipTo.Address2 = parameter.Address2 ?? string.Empty;
            shipTo.Address3 = parameter.Address3 ?? string.Empty;
            shipTo.Address4 = parameter.Address4 ?? string.Empty;
            shipTo.City = parameter.City ?? string.Empty;
            shipTo.PostalCode = parameter.PostalCode ?? string.Empty;
            shipTo.Phone = parameter.Phone ?? string.Empty;
            shipTo.Fax = parameter.Fax ?? string.Empty;
            // Only a null email falls back to the bill-to's email; an empty string from the
            // request stays empty, because ?? tests only for null.
            shipTo.Email = parameter.Email ?? result.BillTo.Email;

            _customerUtilities.SetCountry(unitOfWork, parameter.CountryId, shipTo);
            _customerUtilities.SetState(unitOfWork, parameter.StateId, shipTo);

            // This links the new ship-to to result.BillTo before the assigned ship-to check and
            // the Save below.
            customerRepository.AddShipTo(result.BillTo, shipTo);

            // If the user is already limited to assigned ship-tos for this bill-to, the new one is
            // assigned to them as well; otherwise the user could not see it. This is skipped
            // when no user is signed in.
            if (SiteContext.Current.UserProfileDto != null && customerRepository.GetAssignedShipTos(result.BillTo, SiteContext.Current.UserProfileDto.Id).Any())
            {
                var userProfile = SiteContext.Current.UserProfileDto == null ? null : unitOfWork.GetRepository<Data.Entities.UserProfile>().Get(SiteContext.Current.UserProfileDto.Id);
                shipTo.UserProfiles.Add(userProfile);
            }

            // One Save persists the ship-to, its bill-to link and any user link, and result.ShipTo
            // is set only after that Save returns.
            unitOfWork.Save();
            result.ShipTo = shipTo;

            _restrictionGroupRulesEngine.RefreshRestrictionGroup(shipTo);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
