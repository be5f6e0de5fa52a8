/*
 * Pairs one alphabet letter with a count; instances are the items of
 * GetBrandAlphabetResult.Alphabet.
 */
namespace Jalnotec.Brands.Services.Results
{
    public class GetBrandAlphabetLetterResult
    {
        public string Letter { get; set; }

        public int Count { get; set; }
    }
}
