/*
 * Holds the settings for each kind of sitemap URL entry: a priority function from a kind-specific
 * input to a double, a date formatter, and a change frequency that starts as Monthly. Each
 * subclass fixes the input type and, except the classic options, sets the priority function.
 * Product and brand pass the number through unchanged, categories lower it as depth grows, and
 * page types give 1 for the home page and 0.5 otherwise.
 */
using System;

namespace Jalnotec.Integration.WebService.Plugins.Postprocessor.SitemapGeneration.Models
{
    public class SitemapUrlOptions<TPriority>
    {
        public Func<TPriority, double> Priority { get; set; }

        /// <summary>
        /// A null date interpolates to an empty string, and zzz writes the offset as +hh:mm.
        /// </summary>
        public Func<DateTimeOffset?, string> FormatSitemapDate = date => $"{date:yyyy-MM-ddTHH:mm:sszzz}";

        public string ChangeFrequency { get; set; } = ChangeFrequencyValues.Monthly;
    }

    public class ProductUrlOptions : SitemapUrlOptions<double>
    {
        public ProductUrlOptions()
        {
            Priority = number => number;
        }
    }

    public class CategoryUrlOptions : SitemapUrlOptions<int>
    {
        public CategoryUrlOptions()
        {
            /// <remarks>
            /// Create a formula that reduces the priority as the category depth increases.
            /// 0.85 - (2 - 1) * 0.05 = 0.80
            /// 0.85 - (3 - 1) * 0.05 = 0.75
            /// 0.85 - (4 - 1) * 0.05 = 0.70
            /// 0.85 - (5 - 1) * 0.05 = 0.65 -> 0.7
            /// 
            /// https://www.seerinteractive.com/blog/does-your-sitemap-need-priority-and-change-frequency-values/
            /// </remarks>
            Priority = categoryDepth => Math.Round(Math.Max(0.85 - ((categoryDepth - 1) * 0.05), 0.7), 2);
        }
    }

    public class BrandUrlOptions : SitemapUrlOptions<double>
    {
        public BrandUrlOptions()
        {
            Priority = number => number;
        }
    }

    public class ClassicUrlOptions : SitemapUrlOptions<string>
    {
        public ClassicUrlOptions()
        {
        }
    }

    public class SpireUrlOptions : SitemapUrlOptions<string>
    {
        public SpireUrlOptions()
        {
            // The comparison is exact and case-sensitive, so only the text HomePage yields 1.
            Priority = pageType => pageType == "HomePage" ? 1 : 0.5;
        }
    }

    public static class ChangeFrequencyValues
    {
        public static string Always => "Always";
        public static string Hourly => "Hourly";
        public static string Daily => "Daily";
        public static string Weekly => "Weekly";
        public static string Monthly => "Monthly";
        public static string Yearly => "Yearly";
        public static string Never => "Never";
    }
}
