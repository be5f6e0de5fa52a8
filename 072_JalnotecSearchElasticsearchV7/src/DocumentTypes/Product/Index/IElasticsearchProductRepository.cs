/*
 * Supplies product documents for indexing, selected by a version Guid, as three sets: incremental,
 * all, and deactivated products.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Index
{
	using System;
	using System.Collections.Generic;

	using Jalnotec.Core.Interfaces.Dependency;

	public interface IElasticsearchProductRepository : IDependency
	{
		IEnumerable<ElasticsearchProduct> GetIncrementalElasticsearchProducts(Guid version);

		IEnumerable<ElasticsearchProduct> GetAllElasticsearchProducts(Guid version);

		IEnumerable<ElasticsearchProduct> GetDeactivatedElasticsearchProducts(Guid version);
	}
}
