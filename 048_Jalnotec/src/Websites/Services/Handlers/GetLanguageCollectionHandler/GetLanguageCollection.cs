/*
 * Lists the cached languages enabled for the current website, pairing each with its website link.
 * The default comes first, the rest sorted by description, optionally narrowed to one language id.
 */
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;

namespace Jalnotec.Websites.Services.Handlers.GetLanguageCollectionHandler
{
    [DependencyName("GetLanguageCollection")]
    public sealed class GetLanguageCollection : HandlerBase<GetLanguageCollectionParameter, GetLanguageCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetLanguageCollectionResult Execute(IUnitOfWork unitOfWork, GetLanguageCollectionParameter parameter, GetLanguageCollectionResult result)
        {
            var websiteId = SiteContext.Current.WebsiteDto.Id;

            // First keeps languages that have any link to this website, live or not.
            var languages = unitOfWork.GetTypedRepository<ILanguageRepository>().GetCachedLanguages()
                .Where(o => o.WebsiteLanguages.Any(p => p.WebsiteId == websiteId)).ToList();

            // Only live links count, unless IsReviewer holds, in which case non-live links are
            // kept too.
            var websiteLanguages = languages.SelectMany(o => o.WebsiteLanguages
                            .Where(p => p.WebsiteId == websiteId
                                && (this.IsReviewer() || p.IsLive)));

            // The join emits one row per language and matching link, so a language whose only link
            // is not live drops out. The link is kept in the result as WebsiteLanguageDto, and
            // ordering by !IsDefault places the default (false) first.
            result.GetLanguageResults = languages.Join(
				websiteLanguages,
				languageDto => languageDto.Id,
				websiteLanguageDto => websiteLanguageDto.LanguageId,
				(languageDto, websiteLanguageDto) => new
				{
					languageDto,
					websiteLanguageDto
				}).Where(o => !parameter.LanguageId.HasValue || o.languageDto.Id == parameter.LanguageId.Value)
                .OrderBy(o => !o.websiteLanguageDto.IsDefault).ThenBy(o => o.languageDto.Description)
                .Select(joined => new GetLanguageResult
                {
                    LanguageDto = joined.languageDto,
                    WebsiteLanguageDto = joined.websiteLanguageDto,
                }).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
