/*
 * Gives the account being added a customer record. When an administrator adds a user, that user
 * joins the site's current bill-to; self-registration instead creates a fresh bill-to, aligned to
 * the site currency when one is set. The user is then assigned to that customer through the
 * account pipeline. The same customer is stored as both BillTo and ShipTo on the result for later
 * handlers such as UpdateCart. Any failed service or pipeline result returns an error result at
 * once, and the rest of the chain does not run.
 */
namespace Jalnotec.Account.Services.Handlers.AddAccountHandler;

using System;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Pipelines;
using Jalnotec.Account.Services.Pipelines.Parameters;
using Jalnotec.Account.Services.Pipelines.Results;
using Jalnotec.Account.Services.Results;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Entities;

[DependencyName("AddCustomer")]
public sealed class AddCustomer : HandlerBase<AddAccountParameter, AddAccountResult>
{
    private readonly IAccountPipeline accountPipeline;
    private readonly Lazy<ICustomerService> customerService;

    public AddCustomer(IAccountPipeline accountPipeline, Lazy<ICustomerService> customerService)
    {
        this.accountPipeline = accountPipeline;
        this.customerService = customerService;
    }

    public override int Order => 1300;

    public override AddAccountResult Execute(IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
    {
        UserProfile userProfile = result.UserProfile;
        Customer billTo;
        AssignCustomerResult assignCustomerResult;
        if (result.IsUserAdministration)
        {
            billTo = SiteContext.Current.BillTo;
        }
        else
        {
            // Guests get an empty email on the bill-to, so the synthetic address set by
            // SetParameters stays off the customer record.
            AddBillToResult billToResult = this.customerService.Value.AddBillTo(new AddBillToParameter()
            {
                Email = parameter.IsGuest ? string.Empty : parameter.Email,
                IsGuest = parameter.IsGuest,
            });
            if (billToResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, billToResult.SubCode, billToResult.Message);
            }

            billTo = billToResult.BillTo;

            // Get may return null; then CurrencyId becomes null and CurrencyCode falls back to an
            // empty string.
            if (SiteContext.Current.CurrencyDto != null && SiteContext.Current.CurrencyDto.Id != billTo.CurrencyId)
            {
                billTo.Currency = unitOfWork.GetRepository<Currency>().Get(SiteContext.Current.CurrencyDto.Id);
                billTo.CurrencyId = billTo.Currency?.Id;
                billTo.CurrencyCode = billTo.Currency?.CurrencyCode ?? string.Empty;
            }
        }

        assignCustomerResult = this.accountPipeline.AssignCustomer(new AssignCustomerParameter(userProfile, billTo));
        if (assignCustomerResult.ResultCode != ResultCode.Success)
        {
            return this.CreateErrorServiceResult(result, assignCustomerResult.SubCode, assignCustomerResult.Message);
        }

        result.BillTo = billTo;
        result.ShipTo = billTo;

        // For restricted websites the current site is added to the bill-to's Websites in both
        // modes, but only after assignment has succeeded.
        if (SiteContext.Current.WebsiteDto.IsRestricted)
        {
            billTo.Websites.Add(unitOfWork.GetRepository<Website>().Get(SiteContext.Current.WebsiteDto.Id));
        }

        return base.NextHandler.Execute(unitOfWork, parameter, result);
    }
}
