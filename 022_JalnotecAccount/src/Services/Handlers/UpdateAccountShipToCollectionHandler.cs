/*
 * Changes which active ship-to customers under the current bill-to a chosen user profile is linked
 * to, and can set that user's default ship-to and each ship-to's default cost code. It first
 * confirms that the user belongs to the bill-to and that the caller holds a role allowed to update
 * users. Next it decides whether individual assign and unassign requests are honoured. It then
 * walks the requested entries in order and hands the result to the next handler.
 */
using System.Linq;
using Jalnotec.Account.Services.Dtos;
using Jalnotec.Account.Services.Handlers.Helpers;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Account.Services.Handlers
{
    using Jalnotec.Core.Interfaces.Data;

    [DependencyName("UpdateUserShipToCollectionHandler")]
    public class UpdateAccountShipToCollectionHandler : HandlerBase<UpdateAccountShipToCollectionParameter, UpdateAccountShipToCollectionResult>
    {
        protected readonly IAccountHelper AccountHelper;

        public UpdateAccountShipToCollectionHandler(IAccountHelper accountHelper)
        {
            this.AccountHelper = accountHelper;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override UpdateAccountShipToCollectionResult Execute(IUnitOfWork unitOfWork, UpdateAccountShipToCollectionParameter parameter, UpdateAccountShipToCollectionResult result)
        {
            Customer billTo = SiteContext.Current.BillTo;
            // The user must match parameter.UserId and already be linked to the current bill-to;
            // Customers is expanded because later steps read and change these links.
            var userProfile = unitOfWork.GetRepository<UserProfile>().GetTable().Expand(x => x.Customers).FirstOrDefault(o => o.Customers.Any(p => p.Id == billTo.Id) && o.Id == parameter.UserId);
            if (userProfile == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.MissingRequiredInformation, string.Format(MessageProvider.Current.Not_Found, (object)"UserProfile"));
            }

            var currentUserProfile = SiteContext.Current.UserProfile;
            // Only callers holding at least one role listed in RolesThatCanUpdateUsers pass this
            // check.
            if (AccountHelper.GetRoles(currentUserProfile).Any(role => this.AccountHelper.RolesThatCanUpdateUsers.Contains(role)) == false)
            {
                return this.CreateErrorServiceResult(
                    result,
                    SubCode.AccessForbidden,
                    MessageProvider.Current.Forbidden);
            }

            var canReassignCustomers = true;
            // True when the user is already linked to another active customer that shares the
            // bill-to's customer number.
            var hasSharedCustomer = unitOfWork.GetRepository<Customer>().GetTable().Any(c => c.Id != billTo.Id && c.CustomerNumber == billTo.CustomerNumber && c.IsActive && c.UserProfiles.Any(u => u.Id == userProfile.Id));
            // With no such link and every entry asking to assign, the loop below skips all assign
            // and unassign calls, leaving only default and cost code changes.
            if (!hasSharedCustomer && parameter.ShipToCollection.All(x => x.Assign))
            {
                canReassignCustomers = false;
            }

            // With no such link and at least one unassign, every available ship-to except the
            // bill-to is assigned first, so the unassigns below remove just the named ones; for
            // example, if A, B and C are available and B is unassigned, A and C stay assigned.
            if (!hasSharedCustomer && parameter.ShipToCollection.Any(x => !x.Assign))
            {
                foreach (var shipTo in unitOfWork.GetTypedRepository<ICustomerRepository>().GetAvailableShipTos(billTo, userProfile.Id, SiteContext.Current.WebsiteDto.Id).Where(o => o.Id != billTo.Id))
                {
                    AccountHelper.AssignCustomer(userProfile, shipTo);
                }
            }

            foreach (var userShipTo in parameter.ShipToCollection)
            {
                // A null number is replaced in the entry itself, so the result also returns the
                // replaced value.
                userShipTo.ShipToNumber = userShipTo.ShipToNumber ?? string.Empty;
                // Entries matching no active customer under the bill-to's number are skipped
                // without error.
                var shipTo = unitOfWork.GetRepository<Customer>().GetTable().FirstOrDefault(c => c.CustomerNumber == billTo.CustomerNumber && c.CustomerSequence == userShipTo.ShipToNumber && c.IsActive);
                if (shipTo != null)
                {
                    // Only assign or unassign the shipTo if it is not the billTo
                    if (canReassignCustomers && shipTo.Id != billTo.Id)
                    {
                        if (userShipTo.Assign)
                        {
                            AccountHelper.AssignCustomer(userProfile, shipTo);
                        }
                        else
                        {
                            AccountHelper.UnassignCustomer(userProfile, shipTo);
                        }
                    }

                    if (userShipTo.IsDefaultShipTo)
                    {
                        if (!userShipTo.Assign)
                        {
                            // Returning here leaves changes made by earlier entries in place.
                            return this.CreateErrorServiceResult(result, SubCode.DefaultCustomerRequired, MessageProvider.Current.User_Admin_Default_ShipTo_Required);
                        }

                        userProfile.DefaultCustomer = shipTo;
                    }

                    // A blank cost code leaves the ship-to's current default unchanged.
                    if (!userShipTo.CostCode.IsBlank())
                    {
                        shipTo.DefaultCostCode = userShipTo.CostCode;
                    }
                }
            }

            if (userProfile.DefaultCustomer == null)
            {
                // The bill-to is the fallback when no entry set a default.
                userProfile.DefaultCustomer = billTo;
            }

            result.ShipToCollection = parameter.ShipToCollection;
            // Only active cost codes of the bill-to are returned.
            result.CostCodeCollection = billTo.CustomerCostCodes
                .Where(cc => cc.IsActive)
                .Select(customerCostCode => new CustomerCostCodeDto
                {
                    CustomerCostCodeId = customerCostCode.Id,
                    CostCode = customerCostCode.CostCode,
                    Description = customerCostCode.Description,
                    IsActive = customerCostCode.IsActive
                })
                .ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
