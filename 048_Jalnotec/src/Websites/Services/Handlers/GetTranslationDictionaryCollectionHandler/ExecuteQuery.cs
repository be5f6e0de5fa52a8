/*
 * Runs the filtered, sorted and paged translation-dictionary query and stores the rows in
 * TranslationDictionaries.
 */
namespace Jalnotec.Websites.Services.Handlers.GetTranslationDictionaryCollectionHandler
{
    using System;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("ExecuteQuery")]
    [Obsolete("Due to performance limitations of the API design, this is no longer used by Spire.")]
    public sealed class ExecuteQuery : HandlerBase<GetTranslationDictionaryCollectionParameter, GetTranslationDictionaryCollectionResult>
    {
        /// <summary>
        /// Order 900 places this after paging at 800, so only the requested page is loaded.
        /// </summary>
        public override int Order => 900;

        public override GetTranslationDictionaryCollectionResult Execute(IUnitOfWork unitOfWork, GetTranslationDictionaryCollectionParameter parameter, GetTranslationDictionaryCollectionResult result)
        {
            // ToList is where the database is first queried; an empty page gives an empty list,
            // not null.
            result.TranslationDictionaries = result.TranslationDictionaryQuery.ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
