/*
 * Declares decimal rounding that also receives a string of calculation flags.
 */
namespace Jalnotec.Core.Interfaces.Plugins.Pricing
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IPriceRound : IDependency
    {
        decimal Round(decimal number, string calculationFlags);
    }
}
