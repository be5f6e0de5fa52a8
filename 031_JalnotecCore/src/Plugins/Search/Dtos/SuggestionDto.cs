/*
 * Pairs a suggested query with its highlighted form.
 */
namespace Jalnotec.Core.Plugins.Search.Dtos
{
    public class SuggestionDto
    {
        public string Suggestion { get; set; }

        public string Highlighted { get; set; }
    }
}
