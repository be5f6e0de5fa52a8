/*
 * Supplies one NEST tokenizer together with the name it goes under.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Nest;

namespace Jalnotec.Search.Elasticsearch.Tokenizers
{
    public interface ICustomTokenizerCreator : IDependency, IExtension
    {
        string Name { get; }

        ITokenizer Create();
    }
}
