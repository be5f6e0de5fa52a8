/*
 * Holds rounding rule names as display strings. Three of the five contain spaces, so compare
 * against these constants, not member names.
 */
namespace Jalnotec.Core.Plugins.Utilities
{
    public static class RoundingRules
    {
        public const string NoRounding = "No Rounding";
        public const string Round = "Round";
        public const string RoundUp = "Round Up";
        public const string Truncate = "Truncate";
        public const string MultipleOnly = "Multiple Only";
    }
}
