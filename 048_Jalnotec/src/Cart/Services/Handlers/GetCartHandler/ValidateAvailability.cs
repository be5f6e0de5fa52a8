/*
 * Decides whether the current user may open a cart requested by id; carts loaded without an id
 * pass straight through. The user is the signed-in profile or, failing that, the remembered one,
 * and the cart's placer, matched by user name or profile id, is allowed. Every other path needs a
 * signed-in user and is tried in turn: the cart's approver; an administrator on a cart in a bypass
 * status; and, for carts not of type Order, the salesperson or the salesperson's sales manager.
 * Failed checks return Forbidden, and failed customer service lookups return their error.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartHandler
{
  using System;
  using System.Linq;
  using Jalnotec.Cart.Services.Parameters;
  using Jalnotec.Cart.Services.Results;
  using Jalnotec.Core.Context;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Interfaces.Plugins.Security;
  using Jalnotec.Core.Services;
  using Jalnotec.Core.Services.Handlers;
  using Jalnotec.Customers.Services;
  using Jalnotec.Customers.Services.Parameters;
  using Jalnotec.Customers.Services.Results;
  using Jalnotec.Data.Entities;
  using Jalnotec.Data.Entities.Dtos;

  [DependencyName("ValidateAvailability")]
  public sealed class ValidateAvailability : HandlerBase<GetCartParameter, GetCartResult>
  {
    private readonly Lazy<ICustomerService> customerServiceLazy;
    private readonly IAuthenticationService authenticationService;

    public ValidateAvailability(Lazy<ICustomerService> customerService, IAuthenticationService authenticationService)
    {
      this.customerServiceLazy = customerService;
      this.authenticationService = authenticationService;
    }

    public override int Order => 700;

    /// <summary>
    /// A new array is built on each access, and the status match ignores case.
    /// </summary>
    private string[] AdministratorBypassStatuses => new[] { "AwaitingApproval", "Submitted", "Processing", "PendingPaymentValidation" };

    public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
    {
      if (!parameter.CartId.HasValue)
      {
        return this.NextHandler.Execute(unitOfWork, parameter, result);
      }

      // A remembered profile counts as the user for carts they placed, so a returning shopper who
      // is not signed in can still open their own cart.
      UserProfileDto userProfile = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
      if (userProfile == null)
      {
        return this.Forbidden(result);
      }

      // If the current user placed the order under this user name
      var placedByIsCurrentUser = !result.Cart.PlacedByUserName.IsBlank()
                                  && result.Cart.PlacedByUserName.Equals(userProfile.UserName);

      // If the current user placed the order as a logged in user on this website
      var isPlacedByByIdCurrentUser = result.Cart.PlacedByUserProfileId.HasValue
                                    && result.Cart.PlacedByUserProfileId.Equals(userProfile.Id);

      // The placer of the cart always passes; everyone else, on a cart with or without a placing
      // profile id, goes on to the role checks below.
      if (placedByIsCurrentUser || isPlacedByByIdCurrentUser)
      {
        return this.NextHandler.Execute(unitOfWork, parameter, result);
      }

      // The remaining paths require a signed-in user.
      if (SiteContext.Current.UserProfileDto == null)
      {
        return this.Forbidden(result);
      }

      if (result.Cart.ApproverUserProfileId.Equals(userProfile.Id))
      {
        // An approver must be working under the same bill-to as the cart's customer.
        if (result.Cart.Customer.Id != SiteContext.Current.BillTo.Id)
        {
          return this.Forbidden(result);
        }

        GetShipToCollectionResult shipTosForCartCustomer = this.GetShipTosForCartCustomer(result.Cart);

        if (shipTosForCartCustomer.ResultCode != ResultCode.Success)
        {
          return this.ErrorFromResult(result, shipTosForCartCustomer);
        }

        // When the customer has assigned ship-tos, the approver must be linked to the cart's
        // ship-to. A customer with none skips this check.
        if (shipTosForCartCustomer.TotalCount > 0 && !result.Cart.ShipTo.UserProfiles.Any(x => x.Id == userProfile.Id))
        {
          return this.Forbidden(result);
        }

        return this.NextHandler.Execute(unitOfWork, parameter, result);
      } 
      else if (this.AdministratorBypassStatuses.Any(o => o.EqualsIgnoreCase(result.Cart.Status)) && this.authenticationService.IsUserInRole(userProfile.UserName, "Administrator"))
      {
        // Administrators must still be among the user profiles of the cart's customer.
        if (!result.Cart.Customer.UserProfiles.Any(up => up.Id.Equals(userProfile.Id)))
        {
          return this.Forbidden(result);
        }

        GetShipToCollectionResult shipTosForCartCustomer = this.GetShipTosForCartCustomer(result.Cart);

        if (shipTosForCartCustomer.ResultCode != ResultCode.Success)
        {
          return this.ErrorFromResult(result, shipTosForCartCustomer);
        }

        // With no assigned ship-tos there is no ship-to restriction, so the administrator passes.
        if (shipTosForCartCustomer.TotalCount == 0)
        {
          return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        GetShipToResult shipTo = this.customerServiceLazy.Value.GetShipTo(new GetShipToParameter()
        {
          BillToId = result.Cart.Customer.Id,
          ShipToId = result.Cart.ShipTo.Id,
        });

        // A NotFound lookup becomes Forbidden; any other failure is reported as the service error.
        if (shipTo.ResultCode != ResultCode.Success)
        {
          if (shipTo.SubCode != SubCode.NotFound)
          {
            return this.ErrorFromResult(result, shipTo);
          }

          return this.Forbidden(result);
        }

        return this.NextHandler.Execute(unitOfWork, parameter, result);
      }
      else if (result.Cart.Type == "Order")
      {
        // Carts of type Order reach this point only when no earlier role matched, and are refused.
        return this.Forbidden(result);
      }
      else if (result.Cart.Salesperson?.UserProfileId != userProfile.Id)
      {
        // The user must be the salesperson or, failing that, the salesperson's sales manager.
        // Null-conditional access lets a cart with no salesperson reach the manager check without
        // throwing.
        if (result.Cart.Salesperson?.SalesManager?.UserProfileId != userProfile.Id)
        {
          return this.Forbidden(result);
        }
      }

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }

    /// <summary>
    /// Requests one page of one record, so only TotalCount is used. It shows whether the bill-to
    /// has any assigned ship-tos, not counting the bill-to itself or the show-all, one-time and
    /// create-new entries.
    /// </summary>
    private GetShipToCollectionResult GetShipTosForCartCustomer(CustomerOrder cart)
    {
      return this.customerServiceLazy.Value.GetShipToCollection(new GetShipToCollectionParameter()
      {
        BillToId = cart.Customer.Id,
        AssignedOnly = true,
        ExcludeBillTo = true,
        ExcludeShowAll = true,
        ExcludeOneTime = true,
        ExcludeCreateNew = true,
        Page = 1,
        PageSize = 1
      });
    }
  }
}
