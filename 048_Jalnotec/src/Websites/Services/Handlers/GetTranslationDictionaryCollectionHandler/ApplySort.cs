/*
 * Orders translation-dictionary entries by Keyword when no sort is given; otherwise it uses the
 * caller's Sort text, parsed by System.Linq.Dynamic.Core.
 */
namespace Jalnotec.Websites.Services.Handlers.GetTranslationDictionaryCollectionHandler
{
    using System;
    using System.Linq;
    using System.Linq.Dynamic.Core;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("ApplySort")]
    [Obsolete("Due to performance limitations of the API design, this is no longer used by Spire.")]
    public sealed class ApplySort : HandlerBase<GetTranslationDictionaryCollectionParameter, GetTranslationDictionaryCollectionResult>
    {
        /// <summary>
        /// Order 700 sits between filtering at 600 and paging at 800, so paging works on an ordered
        /// query.
        /// </summary>
        public override int Order => 700;

        public override GetTranslationDictionaryCollectionResult Execute(IUnitOfWork unitOfWork, GetTranslationDictionaryCollectionParameter parameter, GetTranslationDictionaryCollectionResult result)
        {
            // A non-blank Sort string goes straight to the dynamic OrderBy, so text such as
            // "Source desc, Keyword" is parsed at runtime, and an unknown property name makes that
            // call throw.
            result.TranslationDictionaryQuery = parameter.Sort.IsBlank()
                ? result.TranslationDictionaryQuery.OrderBy(o => o.Keyword)
                : result.TranslationDictionaryQuery.OrderBy(parameter.Sort);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
