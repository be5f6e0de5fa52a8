/*
 * Sets result.ScoreFunctions to one weight function per site-context persona that has search boost
 * enabled and a boost other than 1.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.Model.Functions;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class FormPersonaScoreFunctionList : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 1900;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // A null SiteContext or PersonaDtos leaves ScoreFunctions as it was. Otherwise the
            // assignment discards any earlier list, even when no persona qualifies and the new
            // list is empty.
            if (parameter.SiteContext?.PersonaDtos != null)
            {
                // Each function filters on the persona Id in the personas term field and carries
                // BoostValue as its weight.
                result.ScoreFunctions = parameter.SiteContext.PersonaDtos.Where(o => o.EnableSearchBoost && o.BoostValue != 1).Select(
                        o => new WeightFunction
                        {
                            Filter = result.SearchQueryBuilder.MakeTermQuery("Personas".ToCamelCase(), o.Id.ToString(), false, "String"),
                            Weight = (double)o.BoostValue
                        }).Cast<ISearchScoreFunction>().ToList();
            }

            return result;
        }
    }
}
