/*
 * Fetches one language by id from the cached language list and accepts it only if it is linked to
 * the current website, returning a not-found error otherwise.
 */
namespace Jalnotec.Websites.Services.Handlers
{
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetLanguageHandler")]
    public class GetLanguageHandler : HandlerBase<GetLanguageParameter, GetLanguageResult>
    {
        public override int Order => 500;

        public override GetLanguageResult Execute(IUnitOfWork unitOfWork, GetLanguageParameter parameter, GetLanguageResult result)
        {
            var websiteId = SiteContext.Current.WebsiteDto.Id;

            var language = unitOfWork.GetTypedRepository<ILanguageRepository>().GetCachedLanguages().FirstOrDefault(o => o.Id == parameter.LanguageId);
            // The null-conditional makes an unknown language id fall through to the same not-found
            // path as a missing link, or a link that is not live for a non-reviewer.
            var websiteLanguageDto = language?.WebsiteLanguages.FirstOrDefault(o => o.WebsiteId == websiteId && (IsReviewer() || o.IsLive));

            if (websiteLanguageDto == null)
            {
                // Returning here skips NextHandler, so later handlers run only for a language that
                // was found.
                return CreateErrorServiceResult(result, SubCode.NotFoundError, string.Format(MessageProvider.Current.Not_Found, "Language"));
            }

            result.LanguageDto = language;
            result.WebsiteLanguageDto = websiteLanguageDto;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
