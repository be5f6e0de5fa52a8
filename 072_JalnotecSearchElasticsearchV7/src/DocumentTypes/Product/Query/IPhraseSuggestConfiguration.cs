/*
 * Lets a caller check Enabled and get a function that configures a phrase suggester for the given
 * text and confidence.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query
{
	using System;

	using Jalnotec.Core.Interfaces.Dependency;

	using Nest;

	public interface IPhraseSuggestConfiguration : IDependency
	{
		bool Enabled { get; }

		Func<PhraseSuggesterDescriptor<ElasticsearchProduct>, IPhraseSuggester> Configure(string text, double confidence);
	}
}
