/*
 * Contract for a source of one custom tokenizer, such as the BraretiaNgram tokenizer.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.Tokenizers
{
    public interface ICustomTokenizerCreator : IDependency, IExtension
    {
        string Name { get; }

        ITokenizer Create();
    }
}
