/*
 * A cart settings request that carries only the CurrentContext passed to ParameterBase.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Cart.Services.Parameters
{
    public class GetCartSettingsParameter : ParameterBase
    {
        public GetCartSettingsParameter(CurrentContext currentContext) : base(currentContext)
        {
        }
    }
}
