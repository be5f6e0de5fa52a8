using Jalnotec.Search.Shared.Model;

namespace Jalnotec.Search.Hawksearch.Model
{
    /// <summary>
    /// Adds IndexName and IsValid to BaseIndex.
    /// </summary>
    public class CreateIndexResult : BaseIndex
    {
        public string IndexName { get; set; }

        public bool IsValid { get; set; }
    }
}
