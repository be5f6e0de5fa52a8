/*
 * Builds an Elasticsearch synonym token filter that maps unit names, abbreviations and symbols to
 * one canonical word, so ft, feet and foot all become foot. The rules are a fixed list in code and
 * are not read from the database.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.TokenFilters
{
    [DependencyName("BraretiaDimensionalTokenFilter")]
    public sealed class BraretiaDimensionalTokenFilter : ICustomTokenFilterCreator
    {
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        public BraretiaDimensionalTokenFilter(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
        }

        public string Name => "braretiaDimensional";

        public ITokenFilter Create()
        {
            // The whitespace tokenizer parses the rule text, so a multi-word entry such as sq ft
            // counts as two tokens. Lenient lets Elasticsearch skip rules it cannot parse instead
            // of rejecting the filter, and an empty list would be replaced by a single empty rule.
            var mapping = this.GetDimensionalMapping();
            return new SynonymTokenFilterDescriptor()
                .Tokenizer("whitespace")
                .Lenient(true)
                .Expand()
                .Synonyms(mapping.Any() ? mapping : new List<string> { string.Empty });
        }

        /// <summary>
        /// Entries use the Solr synonym syntax: the terms left of =&gt; are replaced by the term on
        /// the right, so lb and pounds become pound, and sq ft becomes square foot.
        /// </summary>
        private List<string> GetDimensionalMapping()
        {
            var dimensionalMappings = new List<string>
            {
                "'', \", ft, feet, foot => foot",
                "', in, inch, inchs => inch",
                "yard, yards, yd => yard",
                "mile, miles, mi => mile",
                "m, meter, meters => meter",
                "mm, millimeter, millimeters, milli => millimeter",
                "cm, centimeter, centimeters, centi => centimeter",
                "km, kilometer, kilometers, kilo => kilometer",
                "ac => acre",
                "sq mi, mi2 => square mile",
                "sq yd, yd2 => square yard",
                "sq ft, ft2 => square foot",
                "sq in, in2 => square inch",
                "sq cm, cm2 => square centimeter",
                "sq m, m2 => square meter",
                "sq km, km2 => square kilometer",
                "lb, pound, pounds => pound",
                "oz, ounce, ounces => ounce",
                "mg, milligram, milligrams => milligram",
                "g, gram, grams => gram",
                "kg, kilogram, kilograms => kilogram",
                "t, ton => ton",
                "st, stone => stone",
                "tsp, teaspoon, teaspoons => teaspoon",
                "tbs, tbsp, tablespoon, tablespoons => tablespoon",
                "cup, cups => cup",
                "qt, quart, quarts => quart",
                "ml, millilieter, millilieters => millilieter",
                "liter, liters => liter",
                "pt, pint, pints => pint",
                "gal, gallon, gallons => gallon",
                "f => fahrenheit",
                "c, celsius => centigrade",
                "cal, calorie => calorie",
                "mph, miles per hour => mph",
                "kph, kilometers per hour => kph",
                "kn, knots => knots"
            };

            return dimensionalMappings;
        }
    }
}
