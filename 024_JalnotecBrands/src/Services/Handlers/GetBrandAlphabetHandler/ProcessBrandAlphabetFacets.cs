// ReSharper disable once CheckNamespace
namespace Jalnotec.Brands.Services.Handlers.GetBrandAlphabetHandler
{
    using System.Linq;
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// Runs at order 600, after GetBrandAlphabet at 500 has filled AlphabetFacets.
    /// </summary>
    [DependencyName("ProcessBrandAlphabetFacets")]
    public sealed class ProcessBrandAlphabetFacets : HandlerBase<GetBrandAlphabetParameter, GetBrandAlphabetResult>
    {
        public override int Order => 600;

        public override GetBrandAlphabetResult Execute(IUnitOfWork unitOfWork, GetBrandAlphabetParameter parameter, GetBrandAlphabetResult result)
        {
            // Each facet's Name becomes Letter and its Count is kept, in the facets' existing
            // ascending order; LINQ's Select throws if AlphabetFacets is null.
            result.Alphabet = result.AlphabetFacets
                .Select(o => new GetBrandAlphabetLetterResult
                {
                    Letter = o.Name, 
                    Count = o.Count
                })
                .ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
