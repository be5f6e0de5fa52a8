
/*
 * Carries only the current context, passed to the base class, for an order settings request.
 */
namespace Jalnotec.Order.Services.Parameters
{
    using Jalnotec.Core.Services;

    public class GetOrderSettingsParameter : ParameterBase
    {
        public GetOrderSettingsParameter(CurrentContext currentContext)
            : base(currentContext)
        {
        }
    }
}
