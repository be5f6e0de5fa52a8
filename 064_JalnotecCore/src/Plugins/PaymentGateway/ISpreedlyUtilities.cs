/*
 * Declares one parameterless method that returns a SpreedlyDto.
 */
namespace Jalnotec.Core.Plugins.PaymentGateway
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway.Dtos;

    public interface ISpreedlyUtilities : IDependency
    {
        SpreedlyDto GetSpreedlyDto();
    }
}
