/*
 * Fills in the remaining profile values after the account handler has created the user profile,
 * which this handler reads from result.UserProfile. It can subscribe the email to a list, and it
 * ties the profile to the current website when users are restricted to assigned websites. It then
 * branches on result.IsUserAdministration: self-registration activates the profile and sets its
 * currency, while administration sets deactivation, role and approver through the account
 * pipeline. Any failed pipeline call ends the chain with that call's sub code and message;
 * otherwise control goes to the next handler.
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
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Account.Services.Handlers.AddAccountHandler
{
    [DependencyName("SetAdditionalValues")]
    public sealed class SetAdditionalValues : HandlerBase<AddAccountParameter, AddAccountResult>
    {
        /// <summary>
        /// These services are wrapped in Lazy and only created on first use of Value, so services a
        /// given run never reaches are not created.
        /// </summary>
        private readonly Lazy<IEmailService> emailService;
        private readonly Lazy<IAccountPipeline> accountPipeline;
        private readonly SecuritySettings securitySettings;
        private readonly Lazy<IPerRequestCacheManager> perRequestCacheManager;

        public SetAdditionalValues(Lazy<IEmailService> emailService, Lazy<IAccountPipeline> accountPipeline, SecuritySettings securitySettings, Lazy<IPerRequestCacheManager> perRequestCacheManager)
        {
            this.emailService = emailService;
            this.accountPipeline = accountPipeline;
            this.securitySettings = securitySettings;
            this.perRequestCacheManager = perRequestCacheManager;
        }

        public override int Order => 1200;

        public override AddAccountResult Execute(IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
        {
            var userProfile = result.UserProfile;
            // IsSubscribed is nullable; only an explicit true subscribes, while null and false
            // skip the subscription.
            if (parameter.IsSubscribed == true)
            {
                var cacheKey = "SubscribeEmailToList_SkipSave";
                try
                {
                    // The cache key is present only for the duration of the subscribe call; the
                    // finally block removes it even if subscribing throws.
                    this.perRequestCacheManager.Value.Add(cacheKey, true);
                    this.emailService.Value.SubscribeEmailToList("SubscriptionEmail", userProfile.Email, unitOfWork);
                }
                finally
                {
                    this.perRequestCacheManager.Value.Remove(cacheKey);
                }
            }

            if (this.securitySettings.RestrictUsersToAssignedWebsites)
                userProfile.Websites.Add(unitOfWork.GetRepository<Website>().Get(SiteContext.Current.WebsiteDto.Id));

            if (!result.IsUserAdministration)
            {
                // Activation status is stored as the enum member's name string, not its numeric
                // value.
                userProfile.ActivationStatus = Enum.GetName(typeof(UserActivationStatus), UserActivationStatus.Activated);
                // CurrencyId is left null when the context has no current currency.
                userProfile.CurrencyId = SiteContext.Current.CurrencyDto?.Id;
            }

            if (result.IsUserAdministration)
            {
                // A null IsApproved counts as approved: null or true gives IsDeactivated false,
                // and false gives true.
                userProfile.IsDeactivated = !(parameter.IsApproved ?? true);

                // The three pipeline calls run in sequence, each result is checked before the next
                // call, and the first failure stops the handler.
                var setRoleResult = accountPipeline.Value.SetRole(new SetRoleParameter(userProfile, parameter.Role));
                if (setRoleResult.ResultCode != ResultCode.Success)
                    return this.CreateErrorServiceResult(result, setRoleResult.SubCode, setRoleResult.Message);

                var getRoleNameResult = this.accountPipeline.Value.GetRoleName(new GetRoleNameParameter(userProfile));
                if (getRoleNameResult.ResultCode != ResultCode.Success)
                    return this.CreateErrorServiceResult(result, getRoleNameResult.SubCode, getRoleNameResult.Message);

                var getRolesResult = this.accountPipeline.Value.GetRoles(new GetRolesParameter());
                if (getRolesResult.ResultCode != ResultCode.Success)
                    return this.CreateErrorServiceResult(result, getRolesResult.SubCode, getRolesResult.Message);

                // The approver is looked up only when all of these hold: the profile's role name
                // matches one of the roles that require an approver, ignoring case; an approver
                // name was given; and that name differs, ignoring case, from the current
                // approver's user name. Otherwise the existing approver is kept.
                if (getRolesResult.RolesThatRequireApprover.Any(o => o.EqualsIgnoreCase(getRoleNameResult.RoleName)) && !parameter.Approver.IsBlank() && (userProfile.ApproverUserProfile == null || !parameter.Approver.EqualsIgnoreCase(userProfile.ApproverUserProfile.UserName)))
                    userProfile.ApproverUserProfile = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetByUserName(parameter.Approver);
            }

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
