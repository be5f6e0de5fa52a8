/*
 * Declares one parameterless method that returns an AdyenDto.
 */
namespace Jalnotec.Core.Plugins.PaymentGateway
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway.Dtos;

    public interface IAdyenUtilities : IDependency
    {
        AdyenDto GetAdyenDto();
    }
}
