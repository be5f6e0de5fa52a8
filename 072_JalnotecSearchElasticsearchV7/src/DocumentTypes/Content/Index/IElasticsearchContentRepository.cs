/*
 * Supplies the content documents to index for the version Guid the caller passes.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Content.Index
{
	using System;
	using System.Collections.Generic;

	using Jalnotec.Core.Interfaces.Dependency;

	public interface IElasticsearchContentRepository : IDependency
	{
		IEnumerable<ElasticsearchContent> GetElasticsearchContents(Guid version);
	}
}
