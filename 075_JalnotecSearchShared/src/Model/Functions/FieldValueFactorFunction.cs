/*
 * Holds score-function data with value equality over all six properties, so instances with the
 * same settings match in comparisons and in hash-based collections.
 */
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.Model.Functions
{
    public class FieldValueFactorFunction : ISearchScoreFunction
    {
        public string Field { get; internal set; }

        public IEnumerable<ISearchFunction> Functions { get; set; }

        public double Weight { get; set; }

        public FunctionBoostMode BoostMode { get; set; }

        public SearchQuery Query { get; set; }

        public SearchQuery Filter { get; set; }

        /// <summary>
        /// Functions, Query and Filter are compared with their own Equals; for a List or for
        /// SearchQuery as shown, that means they match only when they are the same instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is FieldValueFactorFunction function &&
                   this.Field == function.Field &&
                   EqualityComparer<IEnumerable<ISearchFunction>>.Default.Equals(this.Functions, function.Functions) &&
                   this.Weight == function.Weight &&
                   this.BoostMode == function.BoostMode &&
                   EqualityComparer<SearchQuery>.Default.Equals(this.Query, function.Query) &&
                   EqualityComparer<SearchQuery>.Default.Equals(this.Filter, function.Filter);
        }

        public override int GetHashCode()
        {
            // Mixes the same fields in the same order as Equals, so equal objects hash alike; the
            // multiplications can overflow and wrap in an unchecked context, and a null member
            // contributes 0.
            int hashCode = -1009067121;
            hashCode = (hashCode * -1521134295) + EqualityComparer<string>.Default.GetHashCode(this.Field);
            hashCode = (hashCode * -1521134295) + EqualityComparer<IEnumerable<ISearchFunction>>.Default.GetHashCode(this.Functions);
            hashCode = (hashCode * -1521134295) + Weight.GetHashCode();
            hashCode = (hashCode * -1521134295) + BoostMode.GetHashCode();
            hashCode = (hashCode * -1521134295) + EqualityComparer<SearchQuery>.Default.GetHashCode(this.Query);
            hashCode = (hashCode * -1521134295) + EqualityComparer<SearchQuery>.Default.GetHashCode(Filter);
            return hashCode;
        }
    }
}
