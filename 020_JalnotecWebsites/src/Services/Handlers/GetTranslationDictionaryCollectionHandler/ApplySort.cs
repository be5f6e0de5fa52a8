/*
 * Orders the translation dictionary query, using keyword order when no sort is requested.
 */
namespace Jalnotec.Websites.Services.Handlers.GetTranslationDictionaryCollectionHandler
{
    using System;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("ApplySort")]
    public sealed class ApplySort : HandlerBase<GetTranslationDictionaryCollectionParameter, GetTranslationDictionaryCollectionResult>
    {
        public override int Order => 700;

        public override GetTranslationDictionaryCollectionResult Execute(IUnitOfWork unitOfWork, GetTranslationDictionaryCollectionParameter parameter, GetTranslationDictionaryCollectionResult result)
        {
            // A non-blank Sort is parsed at runtime by System.Linq.Dynamic.Core, so a value such
            // as "Keyword desc" gives a descending keyword sort, while a name that is not a
            // property of the entity throws during parsing. Sorting at Order 700, before paging at
            // 800, gives paging a defined order to work on.
            result.TranslationDictionaryQuery = parameter.Sort.IsBlank() ? result.TranslationDictionaryQuery.OrderBy(o => o.Keyword) : result.TranslationDictionaryQuery.OrderBy(parameter.Sort);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
