/*
 * Defines the four lowercase include-attribute tokens that GetProductDataParameter turns into its
 * FilterFor flags, plus a set holding all of them.
 */
using System.Collections.Generic;

namespace Jalnotec.Data.Repositories.Parameters
{
    public static class ProductIncludeAttributeTokens
    {
        public const string Filterable = "filterable";
        public const string Comparable = "comparable";
        public const string IncludeOnProduct = "includeonproduct";
        public const string NotFromCategory = "notfromcategory";

        /// <summary>
        /// A HashSet with default, case-sensitive string equality that contains each of the four
        /// constants once.
        /// </summary>
        public static IReadOnlyCollection<string> IncludeAttributeTokens = new HashSet<string>
        {
            Filterable,
            Comparable,
            IncludeOnProduct,
            NotFromCategory,
        };
    }
}
