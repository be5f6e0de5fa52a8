/*
 * Copies the injected boost helper and phrase suggest configuration onto the result, along with
 * the facet processor, index settings and search services taken from the parameter. Later pipes
 * then read these from the result. Its Order of 200 is the lowest here, and the other pipes shown
 * use result.SearchQueryBuilder or result.PhraseSuggestConfiguration, which only this file
 * assigns.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.Boosting;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class InitializeSearchProperties : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        private readonly IBoostHelper boostHelper;
        private readonly IPhraseSuggestConfiguration phraseSuggestConfiguration;

        public InitializeSearchProperties(IBoostHelper boostHelper, IPhraseSuggestConfiguration phraseSuggestConfiguration)
        {
            this.boostHelper = boostHelper;
            this.phraseSuggestConfiguration = phraseSuggestConfiguration;
        }

        public int Order => 200;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // Both services come from the constructor, so every run of one instance hands the same
            // service objects to each result.
            result.BoostHelper = this.boostHelper;
            result.PhraseSuggestConfiguration = this.phraseSuggestConfiguration;
            result.ProductSearchFacetProcessor = parameter.ProductSearchFacetProcessor;

            result.IndexType = parameter.IndexType;
            result.EnableNgram = parameter.EnableNgram;
            result.EnableProductNumberTiebreaker = parameter.EnableProductNumberTiebreaker;
            result.SearchClient = parameter.SearchClient;
            result.SearchQueryBuilder = parameter.SearchQueryBuilder;
            result.SearchProductMapper = parameter.SearchProductMapper;

            return result;
        }
    }
}
