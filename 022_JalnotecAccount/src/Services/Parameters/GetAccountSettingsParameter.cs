/*
 * Passes the current context to ParameterBase and adds no values of its own.
 */
namespace Jalnotec.Account.Services.Parameters
{
    using Jalnotec.Core.Services;

    public class GetAccountSettingsParameter : ParameterBase
    {
        public GetAccountSettingsParameter(CurrentContext currentContext)
            : base(currentContext)
        {
        }
    }
}
