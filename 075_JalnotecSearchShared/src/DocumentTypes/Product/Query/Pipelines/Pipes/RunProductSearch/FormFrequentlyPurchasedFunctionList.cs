/*
 * Appends two purchase-history weight functions to result.ScoreFunctions, only when boosting by
 * purchase history is on and the site context has a BillTo. Its Order of 2000 is above the persona
 * pipe's 1900. Because it adds to the list rather than replacing it, persona weights set earlier
 * are kept.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.Model.Functions;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class FormFrequentlyPurchasedFunctionList : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 2000;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            if (result.BoostingSettings.EnableBoostingByPurchaseHistory && parameter.SiteContext.BillTo != null)
            {
                // A new list is created only when no earlier step has set one.
                if (result.ScoreFunctions == null)
                {
                    result.ScoreFunctions = new System.Collections.Generic.List<ISearchScoreFunction>();
                }

                // Each function matches products whose purchase field holds the BillTo Id exactly,
                // in either the frequently or the less frequently purchased field. It weights them
                // by the matching configured boost, converted to double.
                result.ScoreFunctions.Add(
                    new WeightFunction
                    {
                        Filter = result.SearchQueryBuilder.MakeFieldQuery("CustomersFrequentlyPurchased".ToCamelCase(), parameter.SiteContext.BillTo.Id.ToString(), FieldMatch.ExactMatch, false, null, "String"),
                        Weight = (double)result.BoostingSettings.BoostAmountForFrequentlyPurchasedProducts
                    });

                result.ScoreFunctions.Add(
                    new WeightFunction
                    {
                        Filter = result.SearchQueryBuilder.MakeFieldQuery("CustomersLessFrequentlyPurchased".ToCamelCase(), parameter.SiteContext.BillTo.Id.ToString(), FieldMatch.ExactMatch, false, null, "String"),
                        Weight = (double)result.BoostingSettings.BoostAmountForLessFrequentlyPurchasedProducts
                    });
            }

            return result;
        }
    }
}
