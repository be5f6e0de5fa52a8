/*
 * Decides whether a location lies within, or beyond, a set distance of a fixed starting point. The
 * rule clause stores the starting point's latitude in ValueMinimum and its longitude in
 * ValueMaximum, the unit in CriteriaValue and the threshold in SimpleValue. Validate parses these
 * fields with the invariant culture and passes both coordinate pairs to CalcDistance, which
 * applies the haversine formula using ToRadian and DiffRadian. It then compares the result with
 * the threshold. ParameterDescriptions tells an editor which clause fields to show and how to
 * label them.
 */
namespace Jalnotec.Plugins.RulesEngines.CriteriaTypes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Plugins.GeocoderProvider;
    using Jalnotec.Core.Plugins.RulesEngine;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    [DependencyName("Distance")]
    public class CriteriaTypeDistance : CriteriaTypeBase
    {
        /// <summary>
        /// Used only by ParameterDescriptions, to look up display labels for the comparison
        /// operator choices.
        /// </summary>
        protected readonly IEnumModelProvider EnumModelProvider;

        public CriteriaTypeDistance(IEnumModelProvider enumModelProvider)
        {
            this.EnumModelProvider = enumModelProvider;
        }

        public override string CriteriaObject => "LocationDto";

        public override string DisplayName => "Distance";

        public override bool RequiresCriteriaObject => false;

        public override bool RequiresCriteriaProperty => false;

        public override bool RequiresCriteriaValue => true;

        public override string CriteriaValueLabel => string.Empty;

        public override bool RequiresValueType => false;

        public override bool RequiresGeocode => true;

        /// <summary>
        /// A new list is built on every access. Validate tests only for GreaterThanOrEqualTo and
        /// treats every other operator as LessThanOrEqualTo.
        /// </summary>
        public override IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators => new List<RuleClauseComparisonOperator>
        {
            RuleClauseComparisonOperator.GreaterThanOrEqualTo,
            RuleClauseComparisonOperator.LessThanOrEqualTo
        };

        /// <summary>
        /// Rebuilt on every access, so GetLabelFor runs again each time. The Latitude and Longitude
        /// labels on ValueMinimum and ValueMaximum match how Validate reads those two fields.
        /// </summary>
        public override Dictionary<string, CriteriaTypeParameter> ParameterDescriptions => new Dictionary<string, CriteriaTypeParameter>
        {
            { "ValueMinimum", new CriteriaTypeParameter { Label = "Latitude" } },
            { "ValueMaximum", new CriteriaTypeParameter { Label = "Longitude" } },
            { "CriteriaValue", new CriteriaTypeParameter
                {
                    Label = "Calculate Distance Based On",
                    PossibleValues = new List<EnumModel>
                        {
                            new EnumModel { Value = "Kilometers" },
                            new EnumModel { Value = "Miles" }
                        }
                }
            },
            { "ComparisonOperator", new CriteriaTypeParameter
                {
                    Label = "Select Based On",
                    PossibleValues = ValidRuleClauseComparisonOperators.Select(
                        x => new EnumModel
                        {
                            Value = x.ToString(),
                            Label = this.EnumModelProvider.GetLabelFor(typeof(RuleClauseComparisonOperator), x)
                        }).ToArray()
                }
            },
            { "SimpleValue", new CriteriaTypeParameter
                {
                    Label = "Distance",
                    ValueType = "number"
                }
            }
        };

        /// <summary>
        /// Returns true when the haversine distance from the clause's starting point to the
        /// argument satisfies the clause's operator and threshold, and throws ArgumentException
        /// when any input is of the wrong kind.
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            // A null argument also fails the type test, so it throws rather than returning false.
            if (!(argument is LocationDto))
            {
                throw new ArgumentException("argument must be of type LocationDto");
            }

            LocationDto argumentValue = (LocationDto)argument;
            LocationDto startingValue = new LocationDto();

            // With the invariant culture the decimal separator is always a period, whatever the
            // server culture. If either coordinate fails to parse, the method throws before it
            // reads the distance.
            if (!decimal.TryParse(ruleClause.ValueMinimum, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal latitude) ||
                !decimal.TryParse(ruleClause.ValueMaximum, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal longitude))
            {
                throw new ArgumentException($"ValueMinimum and ValueMaximum must be numeric values (latitude and longitude), they were {ruleClause.ValueMinimum} and {ruleClause.ValueMaximum}");
            }

            startingValue.Latitude = latitude;
            startingValue.Longitude = longitude;

            if (!decimal.TryParse(ruleClause.SimpleValue, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal distance))
            {
                throw new ArgumentException($"SimpleValue must be numeric value (distance), it was {ruleClause.SimpleValue}");
            }

            // Only "Kilometers", in any letter case, selects kilometers; any other text measures
            // in miles.
            bool calculateKilometers = ruleClause.CriteriaValue.EqualsIgnoreCase("Kilometers");
            // The coordinates are converted to double for the trigonometry, and the result is
            // converted back to decimal so it can be compared with SimpleValue.
            decimal calculatedDistance = Convert.ToDecimal(this.CalcDistance(Convert.ToDouble(startingValue.Latitude), Convert.ToDouble(startingValue.Longitude), Convert.ToDouble(argumentValue.Latitude), Convert.ToDouble(argumentValue.Longitude), calculateKilometers));

            // Example: the start is (0, 0), the argument is (0, 1), the unit is kilometers and the
            // distance is 100. About 111.1 km is calculated, so GreaterThanOrEqualTo yields true
            // and any other operator yields false.
            return ruleClause.ComparisonOperator == RuleClauseComparisonOperator.GreaterThanOrEqualTo.ToString()
                ? calculatedDistance >= distance
                : calculatedDistance <= distance;
        }

        /// <summary>
        /// Converts degrees to radians. For example, 180 becomes π and 90 becomes π/2.
        /// </summary>
        public virtual double ToRadian(double val) => (System.Math.PI / 180) * val;

        /// <summary>
        /// Returns val2 minus val1 in radians. The sign does not matter, because CalcDistance
        /// squares the sine of half this angle. In CalcDistance, Min(1, …) keeps the Asin input
        /// from going above 1 through rounding, which would give NaN. The radius multiplier is 6367
        /// for kilometers or 3956 otherwise. For example, from (0, 0) to (0, 1) the inner square
        /// root is about 0.0087265, and 2 × Asin of that is about 0.017453, which gives about 111.1
        /// km or 69.0 miles.
        /// </summary>
        public virtual double DiffRadian(double val1, double val2) => this.ToRadian(val2) - this.ToRadian(val1);

        // https://stackoverflow.com/questions/14560999/using-the-haversine-formula-in-javascript
        public virtual double CalcDistance(double lat1, double lng1, double lat2, double lng2, bool kilometers) =>
            (kilometers ? 6367 : 3956) * 2 * System.Math.Asin(System.Math.Min(1, System.Math.Sqrt(System.Math.Pow(System.Math.Sin(this.DiffRadian(lat1, lat2) / 2), 2) + (System.Math.Cos(this.ToRadian(lat1)) * System.Math.Cos(this.ToRadian(lat2)) * System.Math.Pow(System.Math.Sin(this.DiffRadian(lng1, lng2) / 2), 2)))));
    }
}
