/*
 * Lists the languages offered on the current website, each paired with its link record for that
 * site, default first and then by description, before passing the result to the next handler.
 */
namespace Jalnotec.Websites.Services.Handlers
{
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetLanguageCollectionHandler")]
    public class GetLanguageCollectionHandler : HandlerBase<GetLanguageCollectionParameter, GetLanguageCollectionResult>
    {
        public override int Order => 500;

        public override GetLanguageCollectionResult Execute(IUnitOfWork unitOfWork, GetLanguageCollectionParameter parameter, GetLanguageCollectionResult result)
        {
            var websiteId = SiteContext.Current.WebsiteDto.Id;

            var languages = unitOfWork.GetTypedRepository<ILanguageRepository>()
                .GetCachedLanguages().Where(o => o.WebsiteLanguages.Any(p => p.WebsiteId == websiteId)).ToList();

            // Links that are not live are kept only when IsReviewer() is true, so other callers
            // see just the live languages.
            var websiteLanguages = languages.SelectMany(o => o.WebsiteLanguages.Where(p => p.WebsiteId == websiteId && (IsReviewer() || p.IsLive)));

            // The join emits one row per qualifying link, so a language whose links were all
            // dropped disappears here. Ordering on !IsDefault puts false first: with Spanish as
            // default plus English and French, the order is Spanish, English, French.
            result.GetLanguageResults = languages.Join(websiteLanguages, languageDto => languageDto.Id, websiteLanguageDto => websiteLanguageDto.LanguageId, (languageDto, websiteLanguageDto) => new { languageDto, websiteLanguageDto })
                .OrderBy(o => !o.websiteLanguageDto.IsDefault)
                .ThenBy(o => o.languageDto.Description)
                .Select(joined => new GetLanguageResult
                {
                    LanguageDto = joined.languageDto,
                    WebsiteLanguageDto = joined.websiteLanguageDto
                })
                .ToList();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
