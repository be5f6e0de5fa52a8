/*
 * Moves the visitor's current cart onto the newly registered account. The cart is marked as
 * initiated and placed by the new user profile, flagged as a guest order when the profile is a
 * guest, and given the new bill-to as both bill-to and ship-to through the cart pipeline.
 * Administrators adding users skip this, and when there is no cart nothing changes.
 */
namespace Jalnotec.Account.Services.Handlers.AddAccountHandler;

using System;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Cart;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

[DependencyName("UpdateCart")]
public sealed class UpdateCart : HandlerBase<AddAccountParameter, AddAccountResult>
{
    private readonly Lazy<ICartOrderProviderFactory> cartOrderProviderFactory;
    private readonly ICartPipeline cartPipeline;

    public UpdateCart(
        Lazy<ICartOrderProviderFactory> cartOrderProviderFactory,
        ICartPipeline cartPipeline)
    {
        this.cartOrderProviderFactory = cartOrderProviderFactory;
        this.cartPipeline = cartPipeline;
    }

    public override int Order => 1400;

    public override AddAccountResult Execute(IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
    {
        if (result.IsUserAdministration)
        {
            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }

        // UserProfile and BillTo must already be on the result: AddCustomer (Order 1300) sets
        // BillTo, and userProfile.Id is read whenever a cart exists.
        var userProfile = result.UserProfile;
        var billTo = result.BillTo;
        var cart = this.cartOrderProviderFactory.Value.GetCartOrderProvider().GetCartOrder();
        if (cart != null)
        {
            cart.InitiatedByUserProfile = userProfile;
            cart.InitiatedByUserProfileId = userProfile.Id;
            cart.PlacedByUserProfile = userProfile;
            cart.PlacedByUserProfileId = userProfile.Id;
            cart.PlacedByUserName = userProfile.UserName;
            cart.IsGuestOrder = userProfile.IsGuest;

            // The results of SetBillTo and SetShipTo are handed to PipelineHelper.VerifyResults
            // instead of being turned into an error result here.
            PipelineHelper.VerifyResults(this.cartPipeline.SetBillTo(new SetBillToParameter
            {
                Cart = cart,
                BillTo = billTo,
            }));
            PipelineHelper.VerifyResults(this.cartPipeline.SetShipTo(new SetShipToParameter
            {
                Cart = cart,
                ShipTo = billTo,
            }));
        }

        return base.NextHandler.Execute(unitOfWork, parameter, result);
    }
}
