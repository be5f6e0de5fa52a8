/*
 * Declares one check: whether a currency DTO is assigned to a website DTO.
 */
namespace Jalnotec.Core.Plugins.EntityUtilities
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    public interface ICurrencyUtilities : IDependency
    {
        bool IsCurrencyAssignedToWebsite(ICurrency currency, IWebsite website);
    }
}
