/*
 * Contract for tokenizer builders. Name is the reference key, and Create returns the tokenizer
 * definition.
 */
namespace Jalnotec.Search.ElasticsearchV7.Tokenizers
{
	using Jalnotec.Core.Interfaces.Dependency;

	using Nest;

	public interface ICustomTokenizerCreator : IDependency, IExtension
	{
		string Name { get; }

		ITokenizer Create();
	}
}
