/*
 * Starts the translation dictionary chain by placing a base query over every TranslationDictionary
 * row on the result. At Order 500 it comes before the handlers that filter, sort, page and run
 * that query.
 */
namespace Jalnotec.Websites.Services.Handlers.GetTranslationDictionaryCollectionHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetTranslationDictionaryQuery")]
    public sealed class GetTranslationDictionaryQuery : HandlerBase<GetTranslationDictionaryCollectionParameter, GetTranslationDictionaryCollectionResult>
    {
        public override int Order => 500;

        public override GetTranslationDictionaryCollectionResult Execute(IUnitOfWork unitOfWork, GetTranslationDictionaryCollectionParameter parameter, GetTranslationDictionaryCollectionResult result)
        {
            // The no-tracking table fits a read-only list, and Include loads each entry's Language
            // along with it, so o.Language is filled after ToList.
            result.TranslationDictionaryQuery = unitOfWork.GetRepository<TranslationDictionary>().GetTableAsNoTracking().Include(o => o.Language);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
