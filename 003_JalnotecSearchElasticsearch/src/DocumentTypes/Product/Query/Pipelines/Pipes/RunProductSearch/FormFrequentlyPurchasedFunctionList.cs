/*
 * Adds two weight score functions that boost products the current bill-to customer buys often or
 * less often, when purchase-history boosting is enabled. Each function matches the customer's
 * bill-to id against a per-product field and applies the configured boost amount as its weight.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Search.ElasticEntity;
using Jalnotec.Core.Plugins.Pipelines;

using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    using Jalnotec.Indexing.Interfaces.Utilities;
    using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

    using System.Collections.Generic;

    public sealed class FormFrequentlyPurchasedFunctionList : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
	    public int Order
	    {
		    get
		    {
			    return 1375;
		    }
	    }

		public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
		{
            // Needs both the boosting setting and a bill-to on the site context, because the
            // bill-to id is the value the match queries look for.
            if (result.BoostingSettings.EnableBoostingByPurchaseHistory && parameter.SiteContext.BillTo != null)
            {
                // Creates the list only if no earlier step has set one, so functions already on
                // the result are kept and these two are appended.
                if (result.ScoreFunctions == null)
                {
                    result.ScoreFunctions = new List<IScoreFunction>();
                }

                // The decimal boost settings are converted to double for the weight; a product
                // listed under the frequent field gets the first weight, and one under the less
                // frequent field gets the second.
                result.ScoreFunctions.Add(new WeightFunction { Weight = (double)result.BoostingSettings.BoostAmountForFrequentlyPurchasedProducts, Filter = new MatchQuery { Field = "customersFrequentlyPurchased".ToCamelCase(), Query = parameter.SiteContext.BillTo.Id.ToString() }});
                result.ScoreFunctions.Add(new WeightFunction { Weight = (double)result.BoostingSettings.BoostAmountForLessFrequentlyPurchasedProducts, Filter = new MatchQuery { Field = "customersLessFrequentlyPurchased".ToCamelCase(), Query = parameter.SiteContext.BillTo.Id.ToString() } });
            }

		    return result;
	    }
    }
}
