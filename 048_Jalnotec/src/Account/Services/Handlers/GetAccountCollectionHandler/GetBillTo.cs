/*
 * Decides which bill-to the account listing is scoped to and stores it on result.BillTo. It is
 * either the one looked up by id through the customer service or the current site context's
 * bill-to. A salesperson, as set by ValidateContext, may only use a bill-to whose primary
 * salesperson is them, and any failure ends the chain with an error result.
 */
using System;
using Jalnotec.Account.Services.Handlers.GetAccountCollectionHandler;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Account.Services.Handlers.GetAccountCollectionHandler
{
    [DependencyName("GetBillTo")]
    public sealed class GetBillTo : HandlerBase<GetAccountCollectionParameter, GetAccountCollectionResult>
    {
        /// <summary>
        /// Resolved only when an explicit BillToId is given.
        /// </summary>
        private readonly Lazy<ICustomerService> customerService;

        public GetBillTo(Lazy<ICustomerService> customerService)
        {
            this.customerService = customerService;
        }

        public override int Order => 600;

        public override GetAccountCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountCollectionParameter parameter, GetAccountCollectionResult result)
        {
            if (parameter.BillToId == null)
            {
                // With no id given, the bill-to from the site context is used; without one the
                // request ends NotFound, because the check below and ApplyFiltering both read its
                // fields.
                result.BillTo = SiteContext.Current.BillTo;
                if (result.BillTo == null)
                {
                    return this.CreateErrorServiceResult<GetAccountCollectionResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "BillTo"));
                }
            }
            else
            {
                // A failed lookup passes the customer service's own SubCode and message through
                // unchanged.
                var billToResult = customerService.Value.GetBillTo(new GetBillToParameter()
                {
                    BillToId = parameter.BillToId,
                });

                if (billToResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult<GetAccountCollectionResult>(result, billToResult.SubCode, billToResult.Message);
                }

                result.BillTo = billToResult.BillTo;
            }

            // Users who are not salespeople skip this check; for a salesperson with Id S, a
            // bill-to whose PrimarySalespersonId is anything other than S yields AccessDenied.
            if (result.Salesperson != null && (result.BillTo.PrimarySalespersonId != result.Salesperson.Id))
            {
                return this.CreateErrorServiceResult<GetAccountCollectionResult>(result, SubCode.AccessDenied, MessageProvider.Current.Forbidden);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
