/*
 * Builds the score function list from the site context's personas, giving each persona with search
 * boosting enabled a weight applied to products tagged with its id.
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

    using System.Linq;

    public sealed class FormPersonaScoreFunctionList : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
	    public int Order
	    {
		    get
		    {
			    return 1350;
		    }
	    }

		public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
		{
            if (parameter.SiteContext?.PersonaDtos != null)
            {
                // Assigns a new list rather than appending, so any score functions already on the
                // result are replaced. Personas with a boost of exactly 1 are skipped; for
                // example, boosts of 1.0 and 2.5 produce a single function with weight 2.5.
                result.ScoreFunctions = parameter.SiteContext.PersonaDtos.Where(o => o.EnableSearchBoost && o.BoostValue != 1M).Select(o => new WeightFunction { Weight = (double)o.BoostValue, Filter = new TermQuery {Field = "personas".ToCamelCase(),  Value = o.Id.ToString()}}).Cast<IScoreFunction>().ToList();
            }

		    return result;
	    }
    }
}
