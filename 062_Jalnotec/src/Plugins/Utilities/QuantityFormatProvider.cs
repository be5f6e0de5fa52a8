/*
 * Formats order quantities as text.
 */
namespace Jalnotec.Plugins.Utilities
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;

    public class QuantityFormatProvider : IQuantityFormatProvider, IDependency, IExtension
    {
        public string GetString(decimal value)
        {
            // The #,## pattern rounds to a whole number with group separators and prints nothing
            // for zero, hence the literal 0.
            if (value != decimal.Zero)
            {
                return $"{value:#,##}";
            }

            return "0";
        }
    }
}
