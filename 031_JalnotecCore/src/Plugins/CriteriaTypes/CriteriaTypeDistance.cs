/*
 * Rule criterion that measures the great-circle distance from a clause-defined center to a
 * LocationDto argument and compares it to a threshold. Validate parses the center and the
 * threshold from the clause. CalcDistance then applies the haversine formula, built on ToRadian
 * and DiffRadian, in kilometers or miles.
 */
using System;
using System.Globalization;
using JalnoTec.Model;
using JalnoTec.Model.Attributes.Dependency;
using JalnoTec.Model.EnumTypes;
using Jalnotec.Plugins.RulesEngine;

namespace Jalnotec.Core.Plugins.CriteriaTypes
{
	[DependencyName("Distance")]
	public class CriteriaTypeDistance : CriteriaTypeBase
	{
		public override string DisplayName => "Distance";

		public override bool RequiresCriteriaObject => false;

		public override bool RequiresCriteriaProperty => false;

		public override bool RequiresCriteriaValue => false;

		public override string CriteriaValueLabel => "Distance to point";

		public override bool RequiresValueType => false;

		public override bool RequiresGeocode => true;

		public override bool Validate(RuleClause ruleClause, object argument)
		{
			if (!(argument is LocationDto))
			{
				throw new ArgumentException("argument must be of type LocationDto");
			}

			var userLoc = argument as LocationDto;

			var centerLoc = new LocationDto();
			decimal minimum, maximum;

			// ValueMinimum and ValueMaximum hold the center's latitude and longitude. They are
			// parsed with the invariant culture, so a dot is the decimal separator, and if either
			// fails to parse the method throws.
			if (!decimal.TryParse(ruleClause.ValueMinimum, NumberStyles.Any, CultureInfo.InvariantCulture, out minimum) ||
				!decimal.TryParse(ruleClause.ValueMaximum, NumberStyles.Any, CultureInfo.InvariantCulture, out maximum))
			{
				throw new ArgumentException(
					"ValueMinimum and ValueMaximum must be numeric values (latitude and longitude), they were "
					+ ruleClause.ValueMinimum
					+ " and " + ruleClause.ValueMaximum);
			}

			centerLoc.Latitude = minimum;
			centerLoc.Longitude = maximum;

			decimal targetDistance;

			if (!decimal.TryParse(ruleClause.SimpleValue, NumberStyles.Any, CultureInfo.InvariantCulture, out targetDistance))
			{
				throw new ArgumentException(
					"SimpleValue must be numeric value (distance), it was "
					+ ruleClause.SimpleValue);
			}

			// Only a CriteriaValue of Kilometers selects kilometers; any other value means miles.
			var kilometers = ruleClause.CriteriaValue.EqualsIgnoreCase("Kilometers");

			var userDistance =
				Convert.ToDecimal(CalcDistance(Convert.ToDouble(centerLoc.Latitude),
					Convert.ToDouble(centerLoc.Longitude),
					Convert.ToDouble(userLoc.Latitude),
					Convert.ToDouble(userLoc.Longitude),
					kilometers));

			// MoreThan passes at or beyond the threshold and every other operator passes at or
			// within it, so a user exactly at the target distance passes both ways.
			if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.MoreThan)
			{
				return userDistance >= targetDistance;
			}

			return userDistance <= targetDistance;
		}

		/// <summary>
		/// Convert degrees to radian
		/// </summary>
		/// <param name="val">The value.</param>
		public virtual double ToRadian(double val)
		{
			// Example: 180 degrees gives pi radians, and 90 gives about 1.5708.
			return (Math.PI / 180.0) * val;
		}

		/// <summary>
		/// Difference between two radian
		/// </summary>
		/// <param name="val1">The val1.</param>
		/// <param name="val2">The val2.</param>
		public virtual double DiffRadian(double val1, double val2)
		{
			return this.ToRadian(val2) - this.ToRadian(val1);
		}

		/// <summary>
		/// Calculate the distance between 2 latitude and longitues
		/// </summary>
		/// <param name="lat1">The Latitude 1.</param>
		/// <param name="lng1">The Longitude 1.</param>
		/// <param name="lat2">The Latitude 2.</param>
		/// <param name="lng2">The Longitude 2.</param>
		/// <param name="kilometers">True if calc km else miles.</param>
		/// <returns>Distance between.</returns>
		public virtual double CalcDistance(
			double lat1,
			double lng1,
			double lat2,
			double lng2,
			bool kilometers)
		{
			// Earth radius in kilometers or miles, which the result scales with; one degree of
			// latitude comes to about 111.1 km or 69.0 miles.
			double earthRadious = kilometers ? 6367.0 : 3956.0;

			// Haversine form, where the clamp to 1 keeps Asin inside its domain when rounding
			// pushes the square root just above 1, as for nearly opposite points.
			return earthRadious * 2 * Math.Asin(
				Math.Min(1, Math.Sqrt(
					Math.Pow(Math.Sin(this.DiffRadian(lat1, lat2) / 2.0), 2.0) +
					Math.Cos(this.ToRadian(lat1)) *
					Math.Cos(this.ToRadian(lat2)) *
					Math.Pow(Math.Sin(this.DiffRadian(lng1, lng2) / 2.0), 2.0))));
		}
	}
}
