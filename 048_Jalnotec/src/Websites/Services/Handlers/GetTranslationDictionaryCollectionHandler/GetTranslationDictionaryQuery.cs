/*
 * Handler in the translation-dictionary collection chain that puts a no-tracking query over
 * translation dictionary rows, with each row's Language included, on the result and then passes
 * control to the next handler.
 */
namespace Jalnotec.Websites.Services.Handlers.GetTranslationDictionaryCollectionHandler
{
    using System;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [Obsolete("Due to performance limitations of the API design, this is no longer used by Spire.")]
    [DependencyName("GetTranslationDictionaryQuery")]
    public sealed class GetTranslationDictionaryQuery : HandlerBase<GetTranslationDictionaryCollectionParameter, GetTranslationDictionaryCollectionResult>
    {
        public override int Order
        {
            get { return 500; }
        }

        public override GetTranslationDictionaryCollectionResult Execute(IUnitOfWork unitOfWork, GetTranslationDictionaryCollectionParameter parameter, GetTranslationDictionaryCollectionResult result)
        {
            // Only the query is assigned here and it is not enumerated, so rows are read by
            // whatever later consumes result.TranslationDictionaryQuery.
            result.TranslationDictionaryQuery = unitOfWork.GetRepository<TranslationDictionary>().GetTableAsNoTracking().Include(o => o.Language);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
