/*
 * Builds the account view for a user profile in two pipes that run in order. The first, at order
 * 100, reads the user's roles and asks the account pipeline for the role groups and role names. It
 * then fills a GetAccountResult with the subscription state, lockout, approval rights and
 * translated role names. A failure from either pipeline call returns an error result early. The
 * second, at order 200, copies custom properties from the profile onto that object, so it depends
 * on the first having set GetAccountResult.
 */
using System;
using System.Linq;
using Jalnotec.Account.Services.Pipelines.Parameters;
using Jalnotec.Account.Services.Pipelines.Results;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Account.Services.Pipelines.Pipes.CreateGetAccountResult
{
    public sealed class CreateGetAccountResult : IPipe<CreateGetAccountResultParameter, CreateGetAccountResultResult>
    {
        private readonly IEmailService emailService;
        private readonly IAuthenticationService authenticationService;
        private readonly IAccountPipeline accountPipeline;
        /// <summary>
        /// Lazy, so the localizer is only created once both pipeline calls have succeeded and the
        /// result is actually built.
        /// </summary>
        private readonly Lazy<ITranslationLocalizer> translationLocalizer;

        public CreateGetAccountResult(IEmailService emailService, IAuthenticationService authenticationService, IAccountPipeline accountPipeline, Lazy<ITranslationLocalizer> translationLocalizer)
        {
            this.emailService = emailService;
            this.authenticationService = authenticationService;
            this.accountPipeline = accountPipeline;
            this.translationLocalizer = translationLocalizer;
        }

        public int Order => 100;

        public CreateGetAccountResultResult Execute(IUnitOfWork unitOfWork, CreateGetAccountResultParameter parameter, CreateGetAccountResultResult result)
        {
            var userProfile = parameter.UserProfile;

            // Roles are only read for a user name the authentication service knows; otherwise the
            // list is empty and both approval flags end up false.
            var currentRoles =
                this.authenticationService.UserNameAlreadyExists(userProfile.UserName)
                    ? this.authenticationService.GetRolesForUser(userProfile.UserName).Select(r => r.RoleName).ToList()
                    : Enumerable.Empty<string>().ToList();

            var rolesResult = this.accountPipeline.GetRoles(new GetRolesParameter());
            // A roles failure is reported as Error whatever code the roles pipeline returned, and
            // its sub code and messages are kept.
            if (rolesResult.ResultCode != ResultCode.Success)
            {
                return new CreateGetAccountResultResult
                {
                    ResultCode = ResultCode.Error,
                    SubCode = rolesResult.SubCode,
                    Messages = rolesResult.Messages
                };
            }

            var roleNameResult = this.accountPipeline.GetRoleName(new GetRoleNameParameter(userProfile));
            // Unlike the roles check above, a role-name failure keeps its own result code.
            if (roleNameResult.ResultCode != ResultCode.Success)
            {
                return new CreateGetAccountResultResult
                {
                    ResultCode = roleNameResult.ResultCode,
                    SubCode = roleNameResult.SubCode,
                    Messages = roleNameResult.Messages
                };
            }

            var getAccountResult = new GetAccountResult
            {
                UserProfile = userProfile,
                IsSubscribed = this.emailService.IsEmailSubscribedToList("SubscriptionEmail", userProfile.Email, unitOfWork),
                IsLockedOut = userProfile.IsDeactivated,
                CanApproveOrders = currentRoles.Any(role => rolesResult.RolesThatCanBeApprovers.Contains(role)),
                CanViewApprovalOrders = currentRoles.Any(role => rolesResult.RolesThatCanViewApprovals.Contains(role)),
                Role = roleNameResult.RoleName,
                RoleTranslated = this.translationLocalizer.Value.Translate(TranslationDictionarySource.Role, roleNameResult.RoleName),
                VmiRole = roleNameResult.VmiRoleName,
                VmiRoleTranslated = this.translationLocalizer.Value.Translate(TranslationDictionarySource.Role, roleNameResult.VmiRoleName)
            };

            // The filled object is stored on the incoming result, where
            // CopyCustomPropertiesToResult reads it at order 200.
            result.GetAccountResult = getAccountResult;

            return result;
        }
    }

    /// <summary>
    /// Runs after CreateGetAccountResult and copies the profile's custom properties onto the
    /// GetAccountResult that pipe stored on the result.
    /// </summary>
    public sealed class CopyCustomPropertiesToResult : IPipe<CreateGetAccountResultParameter, CreateGetAccountResultResult>
    {
        public int Order => 200;

        public CreateGetAccountResultResult Execute(IUnitOfWork unitOfWork, CreateGetAccountResultParameter parameter, CreateGetAccountResultResult result)
        {
            HandlerBase.CopyCustomPropertiesToResult(parameter.UserProfile, result.GetAccountResult, null);

            return result;
        }
    }
}
