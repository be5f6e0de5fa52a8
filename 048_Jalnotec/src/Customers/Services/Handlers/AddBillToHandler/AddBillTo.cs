/*
 * Creates and saves a new bill-to customer from the request. A fresh Customer is seeded by the
 * pipeline's initial-value step and then overwritten with the request's address and contact
 * fields. It then gets a country, a state and an optional budget level, is inserted, is linked to
 * the signed-in user if there is one, and is saved. Its restriction group is then refreshed. The
 * saved entity is placed in result.BillTo before the next handler runs, and a failing
 * initial-value step ends the chain with that step's error instead.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Pipelines;
using Jalnotec.Customers.Services.Pipelines.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Entities;
using System;

namespace Jalnotec.Customers.Services.Handlers.AddBillToHandler
{
    [DependencyName("AddBillTo")]
    public sealed class AddBillTo : HandlerBase<AddBillToParameter, AddBillToResult>
    {
        private readonly ICustomerPipeline _customerPipeline;
        private readonly ICustomerUtilities _customerUtilities;
        private readonly IRestrictionGroupRulesEngine _restrictionGroupRulesEngine;

        public AddBillTo(ICustomerPipeline customerPipeline, ICustomerUtilities customerUtilities, IRestrictionGroupRulesEngine restrictionGroupRulesEngine)
        {
            _customerPipeline = customerPipeline;
            _customerUtilities = customerUtilities;
            _restrictionGroupRulesEngine = restrictionGroupRulesEngine;
        }

        /// <summary>
        /// Order 600 comes after ValidateContext at 500 in this chain, so the phone and email
        /// checks have already passed before any customer is created.
        /// </summary>
        public override int Order => 600;

        public override AddBillToResult Execute(IUnitOfWork unitOfWork, AddBillToParameter parameter, AddBillToResult result)
        {
            var customerRepository = unitOfWork.GetRepository<Customer>();
            var billTo = customerRepository.Create();
            // IsGuest is set before the pipeline call so that the initial-value step can read it.
            billTo.IsGuest = parameter.IsGuest;

            var initialResult = _customerPipeline.SetBillToInitialValues(new SetBillToInitialValuesParameter(billTo));
            if (initialResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return CreateErrorServiceResult(result, initialResult.SubCode, initialResult.Message);
            }

            // These run after the initial-value step, so request values replace any defaults it
            // set, and a null request value becomes an empty string rather than keeping the
            // default.
            billTo.FirstName = parameter.FirstName ?? string.Empty;
            billTo.LastName = parameter.LastName ?? string.Empty;
            billTo.CompanyName = parameter.CompanyName ?? string.Empty;
            billTo.Attention = parameter.Attention ?? string.Empty;
            billTo.Address1 = parameter.Address1 ?? string.Empty;
            billTo.Address2 = parameter.Address2 ?? string.Empty;
            billTo.Address3 = parameter.Address3 ?? string.Empty;
            billTo.Address4 = parameter.Address4 ?? string.Empty;
            billTo.City = parameter.City ?? string.Empty;
            billTo.PostalCode = parameter.PostalCode ?? string.Empty;
            billTo.Phone = parameter.Phone ?? string.Empty;
            billTo.Fax = parameter.Fax ?? string.Empty;
            billTo.Email = parameter.Email ?? string.Empty;
            // Unlike the fields above, a null CostCodeTitle keeps the description set by the
            // initial-value step, and only when both are null does it become empty; for example, a
            // null title with a default of X keeps X.
            billTo.CostCodeDescription = parameter.CostCodeTitle ?? billTo.CostCodeDescription ?? string.Empty;

            _customerUtilities.SetCountry(unitOfWork, parameter.CountryId, billTo);
            _customerUtilities.SetState(unitOfWork, parameter.StateId, billTo);

            // Parsing ignores case and the stored text is the enum value's own ToString spelling;
            // a null or unparsable value leaves the field as the initial-value step left it.
            if (parameter.BudgetEnforcementLevel != null && Enum.TryParse(parameter.BudgetEnforcementLevel, true, out BudgetEnforcementLevel budgetEnforcementLevel))
            {
                billTo.BudgetEnforcementLevel = budgetEnforcementLevel.ToString();
            }

            customerRepository.Insert(billTo);

            // With no signed-in user, the bill-to is saved with no user profile attached.
            var siteContext = SiteContext.Current;
            if (siteContext.UserProfileDto != null)
            {
                var userProfile = unitOfWork.GetRepository<UserProfile>().Get(siteContext.UserProfileDto.Id);
                billTo.UserProfiles.Add(userProfile);
            }

            // One Save persists the insert and the user link together, and the restriction group
            // refresh then runs on the saved entity.
            unitOfWork.Save();
            result.BillTo = billTo;

            _restrictionGroupRulesEngine.RefreshRestrictionGroup(billTo);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
