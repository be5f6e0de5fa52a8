/*
 * Applies paging to the translation dictionary query and stores the returned query back on the
 * result before continuing the chain.
 */
namespace Jalnotec.Websites.Services.Handlers.GetTranslationDictionaryCollectionHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("ApplyPaging")]
    public sealed class ApplyPaging : HandlerBase<GetTranslationDictionaryCollectionParameter, GetTranslationDictionaryCollectionResult>
    {
        public override int Order => 800;

        public override GetTranslationDictionaryCollectionResult Execute(IUnitOfWork unitOfWork, GetTranslationDictionaryCollectionParameter parameter, GetTranslationDictionaryCollectionResult result)
        {
            // Order 800 places this after filtering (600) and sorting (700), so the helper
            // receives the filtered, ordered query, and ExecuteQuery (900) enumerates whatever it
            // returns.
            result.TranslationDictionaryQuery = this.ApplyPaging(unitOfWork, parameter, result, result.TranslationDictionaryQuery);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
