using Jalnotec.Search.Shared.Model;

namespace Jalnotec.Search.Hawksearch.Model
{
    /// <summary>
    /// Adds read-only IndexName and IsValid to BaseIndex.
    /// </summary>
    public class CreateIndexResult : BaseIndex
    {
        public string IndexName { get; }

        public bool IsValid { get; }
    }
}
