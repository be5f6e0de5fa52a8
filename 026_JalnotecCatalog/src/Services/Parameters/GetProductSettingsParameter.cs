/*
 * A request parameter for product settings that only passes the current context to ParameterBase.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using Jalnotec.Core.Services;


    public class GetProductSettingsParameter : ParameterBase
    {
        public GetProductSettingsParameter(CurrentContext currentContext)
            : base(currentContext)
        {
        }
    }
}
