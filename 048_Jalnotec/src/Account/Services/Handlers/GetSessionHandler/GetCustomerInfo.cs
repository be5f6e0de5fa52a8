/*
 * Adds customer session data for a signed-in or remembered user. This covers whether a
 * change-customer link should show, the current bill-to and ship-to, and the custom landing page.
 * For signed-in users only, it also sets the default-customer flags and whether sign-in should
 * redirect to the change-customer page. It reads the UserProfileDto and IsAllowedForWebsite set by
 * GetUserInfo.
 */
using System;
using System.Linq;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Pipelines;
using Jalnotec.Account.Services.Pipelines.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Account.Services.Handlers.GetSessionHandler
{
    [DependencyName("GetCustomerInfo")]
    public sealed class GetCustomerInfo : HandlerBase<GetSessionParameter, GetSessionResult>
    {
        private Lazy<IAccountService> accountService;
        private Lazy<IAccountPipeline> accountPipeline;

        public GetCustomerInfo(Lazy<IAccountService> accountService, Lazy<IAccountPipeline> accountPipeline)
        {
            this.accountService = accountService;
            this.accountPipeline = accountPipeline;
        }

        public override int Order => 700;

        public override GetSessionResult Execute(IUnitOfWork unitOfWork, GetSessionParameter parameter, GetSessionResult result)
        {
            // Anonymous sessions, and users not allowed on this website, get none of the customer
            // data.
            if ((!result.IsAuthenticated && !result.RememberMe) || !result.IsAllowedForWebsite)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var userProfileDto = result.UserProfileDto;
            var websiteDto = SiteContext.Current.WebsiteDto;
            var billTo = SiteContext.Current.BillTo;
            var shipTo = SiteContext.Current.ShipTo;
            var availableBillTosQueryable = unitOfWork.GetTypedRepository<ICustomerRepository>().GetAvailableBillTos(websiteDto, userProfileDto.Id);

            // More than one available bill-to is enough to show the link. Otherwise it shows only
            // if the single bill-to has more than one available ship-to: one bill-to with three
            // ship-tos shows it, and one with a single ship-to does not.
            if (availableBillTosQueryable.Count() > 1)
            {
                result.DisplayChangeCustomerLink = true;
            }
            else
            {
                var availableShipTosQueryable = unitOfWork.GetTypedRepository<ICustomerRepository>().GetAvailableShipTos(billTo, userProfileDto.Id, websiteDto.Id);
                result.DisplayChangeCustomerLink = availableShipTosQueryable.Count() > 1;
            }

            result.GetBillToResult.BillTo = billTo;
            result.GetShipToResult.BillTo = billTo;
            result.GetShipToResult.ShipTo = shipTo;

            // A failed landing-page lookup ends the chain here with that result's sub-code and
            // message.
            var getCustomLandingPageResult = this.accountPipeline.Value.GetCustomLandingPage(new GetCustomLandingPageParameter(billTo));
            if (getCustomLandingPageResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetSessionResult>(result, getCustomLandingPageResult.SubCode, getCustomLandingPageResult.Message);
            }

            result.CustomLandingPage = getCustomLandingPageResult.CustomLandingPage;

            // Remembered users stop here, so HasDefaultCustomer and
            // RedirectToChangeCustomerPageOnSignIn keep whatever values they already had.
            if (result.RememberMe)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var billToIsDefault = false;
            if (userProfileDto.DefaultCustomer != null)
            {
                // A default that is a ship-to with no ParentId counts as its own parent. For
                // example, a default ship-to S with ParentId B gives billToIsDefault true when the
                // session's ship-to is S and its bill-to is B. A default that is not a ship-to and
                // has no ParentId gives a null parent, so the flag stays false.
                var parentId = userProfileDto.DefaultCustomer.ParentId ?? (userProfileDto.DefaultCustomer.IsShipTo ? userProfileDto.DefaultCustomerId : (Guid?)null);
                if (userProfileDto.DefaultCustomerId == shipTo.Id && parentId == billTo.Id)
                {
                    billToIsDefault = true;
                }

                result.HasDefaultCustomer = userProfileDto.DefaultCustomer.IsActive;
            }

            var getSettingsResult = this.accountService.Value.GetSettings(new GetSettingsParameter());
            // The redirect is set only when the user can change customer and either the setting
            // requires choosing on sign-in or the current bill-to and ship-to are not the user's
            // default.
            if (result.DisplayChangeCustomerLink)
            {
                if (getSettingsResult.RequireSelectCustomerOnSignIn)
                {
                    result.RedirectToChangeCustomerPageOnSignIn = true;
                }
                else if (!billToIsDefault)
                {
                    result.RedirectToChangeCustomerPageOnSignIn = true;
                }
                else
                {
                    result.RedirectToChangeCustomerPageOnSignIn = false;
                }
            }
            else
            {
                result.RedirectToChangeCustomerPageOnSignIn = false;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
