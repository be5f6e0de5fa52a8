/*
 * Holds a single tree filter criterion: a string key and value, plus which kind of filter it
 * applies to.
 */
namespace Jalnotec.WebFramework.Content.Services
{
    public class TreeFilterSearchTerm
    {
        public const string MissingKey = "MISSING:";

        public string Key { get; set; }

        public string Value { get; set; }

        public TreeFilterSearchType Type { get; set; }
    }
}
