/*
 * Applies the caller's ship-to choices for the bill-to customer. For each requested ship-to it
 * finds the active customer with the bill-to's number and that sequence. It then assigns or
 * unassigns that customer for the user through the account pipeline and sets the default ship-to
 * and cost code. Finally it falls back to the bill-to as the default customer. Requests that match
 * no active customer are skipped without error. The first failing assign, unassign or default
 * check stops the loop and returns an error.
 */
namespace Jalnotec.Account.Services.Handlers.UpdateAccountShipToCollectionHandler
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Pipelines;
    using Jalnotec.Account.Services.Pipelines.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using System.Linq;

    [DependencyName("ProcessAssignments")]
    public sealed class ProcessAssignments : HandlerBase<UpdateAccountShipToCollectionParameter, UpdateAccountShipToCollectionResult>
    {
        private readonly IAccountPipeline accountPipeline;

        public ProcessAssignments(IAccountPipeline accountPipeline)
        {
            this.accountPipeline = accountPipeline;
        }

        public override int Order
        {
            get
            {
                return 700;
            }
        }

        public override UpdateAccountShipToCollectionResult Execute(IUnitOfWork unitOfWork, UpdateAccountShipToCollectionParameter parameter, UpdateAccountShipToCollectionResult result)
        {
            Customer billTo = result.BillTo;
            UserProfile userProfile = result.UserProfile;
            foreach (var userShipTo in parameter.ShipToCollection)
            {
                // A null ShipToNumber becomes empty and is compared as such. The change is written
                // back onto the caller's item.
                userShipTo.ShipToNumber = userShipTo.ShipToNumber ?? string.Empty;

                var customer = unitOfWork.GetRepository<Customer>().GetTable().FirstOrDefault(c => c.CustomerNumber == billTo.CustomerNumber && c.CustomerSequence == userShipTo.ShipToNumber && c.IsActive);
                if (customer != null)
                {
                    // Assignment is skipped when result.ProcessAssignments is false, and for the
                    // row that is the bill-to itself, whose Id equals billTo.Id.
                    if (result.ProcessAssignments && customer.Id != billTo.Id)
                    {
                        if (userShipTo.Assign)
                        {
                            var assignCustomerResult = this.accountPipeline.AssignCustomer(new AssignCustomerParameter(userProfile, customer));

                            if (assignCustomerResult.ResultCode != ResultCode.Success)
                            {
                                // Returning here leaves changes already made for earlier items in
                                // place.
                                return this.CreateErrorServiceResult(result, assignCustomerResult.SubCode, assignCustomerResult.Message);
                            }
                        }
                        else
                        {
                            var unassignCustomerResult = this.accountPipeline.UnassignCustomer(new UnassignCustomerParameter(userProfile, customer));
                            if (unassignCustomerResult.ResultCode != ResultCode.Success)
                            {
                                return this.CreateErrorServiceResult(result, unassignCustomerResult.SubCode, unassignCustomerResult.Message);
                            }
                        }
                    }

                    if (userShipTo.IsDefaultShipTo)
                    {
                        // A default ship-to must also be marked Assign. This is checked even when
                        // the assign step above was skipped.
                        if (!userShipTo.Assign)
                        {
                            return this.CreateErrorServiceResult(result, SubCode.AccountServiceDefaultShipToRequired, Core.Providers.MessageProvider.Current.User_Admin_Default_ShipTo_Required);
                        }

                        userProfile.DefaultCustomer = customer;
                    }

                    // A blank CostCode keeps the customer's existing default cost code.
                    customer.DefaultCostCode = !userShipTo.CostCode.IsBlank() ? userShipTo.CostCode : customer.DefaultCostCode;
                }
            }

            // Example: with no item flagged IsDefaultShipTo and no stored default, the value here
            // is null, so the bill-to becomes the default. A stored default is kept.
            if (userProfile.DefaultCustomer == null)
            {
                userProfile.DefaultCustomer = billTo;
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
