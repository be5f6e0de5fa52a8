/*
 * Runs the Elasticsearch product query held in result.SearchDescriptor against the index client
 * and stores the response in result.SearchResponse, which pipes with higher Order values read. A
 * thrown exception is logged with the search criteria and turned into an UnableToSearch error
 * result rather than propagating.
 */
namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
	using System;

	using Jalnotec.Common.Logging;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Plugins.Pipelines;
	using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
	using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

	public sealed class PerformSearch : IPipe<RunProductSearchParameter, RunProductSearchResult>
	{
		public int Order => 2700;

		public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
		{
			try
			{
				result.SearchResponse = result.ElasticsearchIndex.Client.Search<ElasticsearchProduct>(result.SearchDescriptor);
			}
			catch (Exception ex)
			{
				LogHelper.For(this).Error("Elasticsearch search failed on: '" + parameter.ProductSearchParameter.SearchCriteria + "'\r\n", ex);
				return PipelineHelper.CreateErrorPipelineResult(result, Core.Services.SubCode.UnableToSearch, ex.Message);
			}

			if (result.SearchGeneralSettings.LogQueries)
			{
				var defaultIndex = result.ElasticsearchIndex.Client.ConnectionSettings.DefaultIndex;
				// Spaces, line feeds and carriage returns are stripped so the raw request logs on
				// one line; this also removes spaces inside query values.
				var queryString = result.ElasticsearchIndex.Client.ToRawRequest(result.SearchDescriptor).Replace(" ", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty);
				LogHelper.For(this).Info($"Elasticsearch product search ({defaultIndex}) ({result.SearchResponse.Total} hits): {queryString}");
			}

			return result;
		}
	}
}
