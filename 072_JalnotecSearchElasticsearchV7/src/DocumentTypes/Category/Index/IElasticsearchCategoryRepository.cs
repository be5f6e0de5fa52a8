/*
 * Supplies the category documents to index for the version Guid the caller passes.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Index
{
	using System;
	using System.Collections.Generic;

	using Jalnotec.Core.Interfaces.Dependency;

	public interface IElasticsearchCategoryRepository : IDependency
	{
		IEnumerable<ElasticsearchCategory> GetElasticsearchCategories(Guid version);
	}
}
