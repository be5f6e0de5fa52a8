/*
 * Pages the translation-dictionary query through an ApplyPaging call on this handler, then hands
 * the result on.
 */
namespace Jalnotec.Websites.Services.Handlers.GetTranslationDictionaryCollectionHandler
{
    using System;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("ApplyPaging")]
    [Obsolete("Due to performance limitations of the API design, this is no longer used by Spire.")]
    public sealed class ApplyPaging : HandlerBase<GetTranslationDictionaryCollectionParameter, GetTranslationDictionaryCollectionResult>
    {
        /// <summary>
        /// Order 800 comes after sorting at 700, so pages are cut from the ordered query. It also
        /// comes before ExecuteQuery at 900, so paging is part of the query that runs.
        /// </summary>
        public override int Order => 800;

        public override GetTranslationDictionaryCollectionResult Execute(IUnitOfWork unitOfWork, GetTranslationDictionaryCollectionParameter parameter, GetTranslationDictionaryCollectionResult result)
        {
            // The helper receives the parameter and the result as well as the query, and the query
            // it returns replaces the stored one.
            result.TranslationDictionaryQuery = this.ApplyPaging(unitOfWork, parameter, result, result.TranslationDictionaryQuery);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
