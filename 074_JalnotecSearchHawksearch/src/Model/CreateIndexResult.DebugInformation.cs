/*
 * Outcome of index creation: a validity flag, debug text, and an index name that defaults to
 * empty.
 */
namespace Jalnotec.Search.Hawksearch.Model
{
    public class CreateIndexResult
    {
        public bool IsValid { get; set; }

        public string DebugInformation { get; set; }

        public string IndexName { get; set; } = string.Empty;
    }
}
