/*
 * When the request asks for them, fetches the standard roles from the account pipeline. It stores
 * them both as a list and as a map from each role name to its translated display text. Otherwise
 * it only passes control on.
 */
namespace Jalnotec.Account.Services.Handlers.GetAccountHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Pipelines;
    using Jalnotec.Account.Services.Pipelines.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(GetAvailableRoles))]
    public sealed class GetAvailableRoles : HandlerBase<GetAccountParameter, GetAccountResult>
    {
        private readonly Lazy<IAccountPipeline> accountPipeline;
        private readonly Lazy<ITranslationLocalizer> translationLocalizer;

        public GetAvailableRoles(Lazy<IAccountPipeline> accountPipeline, Lazy<ITranslationLocalizer> translationLocalizer)
        {
            this.accountPipeline = accountPipeline;
            this.translationLocalizer = translationLocalizer;
        }

        public override int Order => 800;

        public override GetAccountResult Execute(IUnitOfWork unitOfWork, GetAccountParameter parameter, GetAccountResult result)
        {
            if (!parameter.GetAvailableRoles)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // This is the same GetRoles call that GetAvailableApprovers makes; each handler
            // fetches roles on its own. An unsuccessful lookup ends the chain with its sub-code
            // and message.
            var getRolesResult = this.accountPipeline.Value.GetRoles(new GetRolesParameter());
            if (getRolesResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getRolesResult.SubCode, getRolesResult.Message);
            }

            result.AvailableRoles = getRolesResult.StandardRoles.ToList();
            // The keys are the untranslated role names, so the dictionary lines up with
            // AvailableRoles. A role name repeated in StandardRoles would make ToDictionary throw.
            result.AvailableRolesTranslated = getRolesResult.StandardRoles.ToDictionary(o => o, o => this.translationLocalizer.Value.Translate(TranslationDictionarySource.Role, o));

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
