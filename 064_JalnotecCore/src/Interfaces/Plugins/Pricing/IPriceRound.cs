using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Interfaces.Plugins.Pricing
{
    /// <summary>
    /// Provides <see cref="Round"/> method to optionally alter the round of price computations.
    /// </summary>
    /// <example>
    /// If you wanted to always round pricing up to the nearest whole value with a plugin named
    /// <c>CustomPriceRounding</c>
    /// <code language="C#">
    /// namespace JalnoTec.CustomRounding.Plugins
    /// {
    ///     public class CustomPriceRounding: IPriceRound
    ///     {
    ///         public decimal Round(decimal number, string calculationFlags)
    ///         {
    ///             return Math.Ceiling(number);
    ///         }
    ///     }
    /// }
    /// </code>
    /// </example>
    /// <seealso cref="Core.Plugins.Pricing.DefaultPriceRound"/>
    public interface IPriceRound : IDependency
    {
        /// <summary>
        /// Given a numerical pricing value produce a rounded value.
        /// </summary>
        /// <param name="number">The input pricing unit.</param>
        /// <param name="calculationFlags">Flags describing the calculation.</param>
        /// <returns>The given decimal rounded.</returns>
        decimal Round(decimal number, string calculationFlags);
    }
}
