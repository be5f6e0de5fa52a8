/*
 * Builds a paged list of the active ship-to addresses that share the current bill-to's customer
 * number. Each row is marked with whether a given user is assigned to it and whether it is that
 * user's default. The bill-to's active cost codes are added alongside. The requested user must be
 * linked to the current bill-to. The caller must be that user or hold a role allowed to view
 * users, and either failure returns an error result without reaching the next handler. The sort is
 * chosen from the Sort text before paging, and the filled result then goes to the next handler in
 * the chain.
 */
namespace Jalnotec.Account.Services.Handlers
{
    using System;
    using System.Linq;
    using Jalnotec.Account.Services.Dtos;
    using Jalnotec.Account.Services.Handlers.Helpers;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Common.DynamicLinq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Translation;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("GetAccountShipToCollectionHandler")]
    public class GetAccountShipToCollectionHandler : HandlerBase<GetAccountShipToCollectionParameter, GetAccountShipToCollectionResult>
    {
        protected readonly IAccountHelper AccountHelper;
        protected readonly IEntityTranslationService EntityTranslationService;

        public GetAccountShipToCollectionHandler(IAccountHelper accountHelper, IEntityTranslationService entityTranslationService)
        {
            this.AccountHelper = accountHelper;
            this.EntityTranslationService = entityTranslationService;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetAccountShipToCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetAccountShipToCollectionParameter parameter,
            GetAccountShipToCollectionResult result)
        {
            var billTo = SiteContext.Current.BillTo;

            // The user must be attached to the current bill-to as well as match the requested ID,
            // so a real user ID that belongs to another bill-to still ends in the not-found error
            // below.
            var userProfile = unitOfWork.GetRepository<UserProfile>().GetTable().Where(o => o.Customers.Any(p => p.Id == billTo.Id && o.Id == parameter.UserId)).FirstOrDefault();
            if (userProfile == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.RelatedEntityNotFound, string.Format(MessageProvider.Current.Not_Found, "UserProfile"));
            }

            // Looking at your own ship-tos needs no role; looking at another user's needs at least
            // one role from RolesThatCanViewUsers.
            if (SiteContext.Current.UserProfile.Id != userProfile.Id)
            {
                var hasAccess = this.AccountHelper.RolesThatCanViewUsers.Any(role => SiteContext.Current.IsUserInRole(role));
                if (!hasAccess)
                {
                    return this.CreateErrorServiceResult(result, SubCode.AccessDenied, MessageProvider.Current.Forbidden);
                }
            }

            var customerRepository = unitOfWork.GetRepository<Customer>();

            // Every active row with the bill-to's customer number matches, including the bill-to
            // row itself, which is why Assign below treats that row specially.
            var customerQuery = customerRepository.GetTable().Where(c => c.CustomerNumber == billTo.CustomerNumber && c.IsActive);

            // Any Sort value not listed, including null or empty, falls back to ascending ship-to
            // sequence, the same as "ShipTo".
            switch (parameter.Sort)
            {
                case "City":
                case "City DESC":
                    // The text is passed straight to the dynamic LINQ OrderBy, which reads "City
                    // DESC" as a descending sort on City; State, ShipTo and Address use typed
                    // lambdas because their sort keys are not the property named by the text.
                    customerQuery = customerQuery.OrderBy(parameter.Sort);
                    break;
                case "State":
                    customerQuery = customerQuery.OrderBy(c => c.State.Name);
                    break;
                case "State DESC":
                    customerQuery = customerQuery.OrderByDescending(c => c.State.Name);
                    break;
                case "ShipTo":
                    customerQuery = customerQuery.OrderBy(c => c.CustomerSequence);
                    break;
                case "ShipTo DESC":
                    customerQuery = customerQuery.OrderByDescending(c => c.CustomerSequence);
                    break;
                case "Address":
                    customerQuery = customerQuery.OrderBy(c => c.Address1);
                    break;
                case "Address DESC":
                    customerQuery = customerQuery.OrderByDescending(c => c.Address1);
                    break;
                default:
                    customerQuery = customerQuery.OrderBy(c => c.CustomerSequence);
                    break;
            }

            var existingCustomer = unitOfWork.GetRepository<Customer>().Get(billTo.Id);

            var repository = unitOfWork.GetTypedRepository<ICustomerRepository>();

            // These are the ship-tos this user may use on the current website; they only feed the
            // Assign flag per row and do not filter the list.
            var assignedShipTos = repository.GetAvailableShipTos(existingCustomer, userProfile.Id, SiteContext.Current.WebsiteDto.Id);

            // Paging is applied after ordering, so each page follows the chosen sort; ToList runs
            // the query once here.
            var customerCollection = this.ApplyPaging(unitOfWork, parameter, result, customerQuery).ToList();

            // The bill-to row is always marked assigned. The default match ignores case, so a
            // default sequence "a1" marks a row with sequence "A1".
            result.UserShipToCollection = customerCollection
                .Select(c => new AccountShipToDto
                {
                    Assign = c.Id.Equals(billTo.Id) || assignedShipTos.Any(a => a.Id == c.Id),
                    IsDefaultShipTo = userProfile.DefaultCustomer != null && userProfile.DefaultCustomer.CustomerSequence.EqualsIgnoreCase(c.CustomerSequence),
                    ShipToNumber = c.CustomerSequence,
                    Address = c.Address1,
                    City = c.City,
                    State = c.State?.Name,
                    CostCode = c.DefaultCostCode
                }).ToList();

            // Cost codes come from the bill-to's own collection, not from each ship-to; inactive
            // codes are dropped and each description is translated.
            result.CostCodeCollection = billTo.CustomerCostCodes.Where(cc => cc.IsActive).Select(costCode => new CustomerCostCodeDto
            {
                CustomerCostCodeId = costCode.Id,
                CostCode = costCode.CostCode,
                Description = this.EntityTranslationService.TranslateProperty(costCode, o => o.Description),
                IsActive = costCode.IsActive
            }).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
