/*
 * Builds an Elasticsearch synonym token filter from a fixed list of rules that map unit spellings
 * and abbreviations to one term. The rules cover length, area, weight, volume, temperature, energy
 * and speed. The rules are parsed with the whitespace tokenizer and matched ignoring case, so
 * "FT", "ft" and "feet" all become "foot".
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.Elasticsearch.TokenFilters
{
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Context;

    using Nest;

    /// <summary>
    /// Supplies the "braretiaDimensional" synonym filter that maps unit-of-measure spellings to one
    /// canonical term.
    /// </summary>
    [DependencyName("BraretiaDimensionalTokenFilter")]
    public sealed class BraretiaDimensionalTokenFilter : ICustomTokenFilterCreator
    {
        public string Name => "braretiaDimensional";

        public ITokenFilter Create()
        {
            var dimensionalMapping = this.GetDimensionalMapping();

            // The whitespace tokenizer used for parsing the rules keeps quote marks as terms and
            // treats "sq ft" as a two-word sequence.
            var synonymTokenFilterDescriptor = new SynonymTokenFilterDescriptor()
                .Tokenizer("whitespace")
                .IgnoreCase(true)
                .Expand(true);

            // Substitutes a single empty rule when the mapping has no entries, so the synonyms
            // list passed on is never empty.
            return synonymTokenFilterDescriptor.Synonyms(!dimensionalMapping.Any() ? new List<string> { string.Empty } : dimensionalMapping);
        }

        private List<string> GetDimensionalMapping()
        {
            // Each rule uses the "variants => target" format, in which every term on the left is
            // replaced by the term on the right. For example, "inches" becomes "inch" and "sq ft"
            // becomes "square foot".
            return new List<string>
            {
                //Length
                "', ft, feet, foot => foot",
                "'', \", in, inch, inches, inchs => inch",
                "yard, yards, yd => yard",
                "mile, miles, mi => mile",
                "m, meter, meters => meter",
                "mm, millimeter, millimeters, milli => millimeter",
                "cm, centimeter, centimeters, centi => centimeter",
                "km, kilometer, kilometers, kilo => kilometer",

                //Area
                "ac => acre",
                "sq mi, mi2 => square mile",
                "sq yd, yd2 => square yard",
                "sq ft, ft2 => square foot",
                "sq in, in2 => square inch",
                "sq cm, cm2 => square centimeter",
                "sq m, m2 => square meter",
                "sq km, km2 => square kilometer",

                //Weight
                "lb, pound, pounds => pound",
                "oz, ounce, ounces => ounce",
                "mg, milligram, milligrams => milligram",
                "g, gram, grams => gram",
                "kg, kilogram, kilograms => kilogram",
                "t, ton => ton",
                "st, stone => stone",

                //Volume
                "tsp, teaspoon, teaspoons => teaspoon",
                "tbs, tbsp, tablespoon, tablespoons => tablespoon",
                "cup, cups => cup",
                "qt, quart, quarts => quart",
                "ml, milliliter, milliliters => milliliter",
                "liter, liters => liter",
                "pt, pint, pints => pint",
                "gal, gallon, gallons => gallon",

                //Temperature
                "f => fahrenheit",
                "c, celsius => centigrade",

                //Energy
                "cal, calorie => calorie",

                //Speed
                "mph, miles per hour => mph",
                "kph, kilometers per hour => kph",
                "kn, knots => knots"
            };
        }
    }
}
