/*
 * Switches the site context to the language named by parameter.LanguageId when one is given. A
 * blank id passes straight through, and an id that matches no cached language returns NotFound
 * without changing anything.
 */
namespace Jalnotec.Account.Services.Handlers.UpdateSessionHandler
{
    using System.Linq;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("SetLanguage")]
    public sealed class SetLanguage : HandlerBase<UpdateSessionParameter, UpdateSessionResult>
    {
        private readonly ISiteContextService siteContextService;

        public SetLanguage(ISiteContextServiceFactory siteContextServiceFactory)
        {
            // The site context service is taken from the factory once, at construction, and reused
            // by every Execute call on this instance.
            this.siteContextService = siteContextServiceFactory.GetSiteContextService();
        }

        public override int Order => 900;

        public override UpdateSessionResult Execute(IUnitOfWork unitOfWork, UpdateSessionParameter parameter, UpdateSessionResult result)
        {
            if (parameter.LanguageId.IsBlank())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The lookup runs against the repository's cached language list, comparing each Id
            // with LanguageId converted to a Guid.
            var language = unitOfWork
                .GetTypedRepository<ILanguageRepository>()
                .GetCachedLanguages().FirstOrDefault(o => o.Id == parameter.LanguageId.ToGuid());
            if (language == null)
            {
                return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Language"));
            }

            // Only the language Id is passed on, and the change is made through the site context
            // service, not on the result.
            this.siteContextService.SetLanguage(language.Id);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
