/*
 * Defines the lowercase expand token strings for product requests and gathers all of them into one
 * set for membership checks. GetProductDataParameter maps twelve of these tokens to flags.
 * ScoreExplanation appears only in the set.
 */
using System.Collections.Generic;

namespace Jalnotec.Data.Repositories.Parameters
{
    public static class ProductExpandTokens
    {
        /// <summary>
        /// The values are lowercase, and a request token must match one of them exactly to turn on
        /// its flag in GetProductDataParameter.
        /// </summary>
        public const string Detail = "detail";
        public const string Content = "content";
        public const string Images = "images";
        public const string Documents = "documents";
        public const string Specifications = "specifications";
        public const string Properties = "properties";
        public const string Warehouses = "warehouses";
        public const string Vendors = "vendors";
        public const string Attributes = "attributes";
        public const string VariantTraits = "varianttraits";
        public const string Facets = "facets";
        public const string Badges = "badges";
        public const string ScoreExplanation = "scoreexplanation";

        /// <summary>
        /// A HashSet with default string equality, so membership is ordinal and case-sensitive. It
        /// holds all thirteen constants, and a new constant must be added here as well to be part
        /// of the set.
        /// </summary>
        public static IReadOnlyCollection<string> ExpandTokens = new HashSet<string>
        {
            Detail,
            Content,
            Images,
            Documents,
            Specifications,
            Properties,
            Warehouses,
            Vendors,
            Attributes,
            VariantTraits,
            Facets,
            Badges,
            ScoreExplanation,
        };
    }
}
