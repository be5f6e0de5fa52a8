namespace Jalnotec.Account.Services.Parameters
{
    using Jalnotec.Core.Services;
    using JalnoTec.Model.Core;

    /// <summary>
    /// Carries only the current context; account settings requests need no other input.
    /// </summary>
    public class GetAccountSettingsParameter : ParameterBase
    {
        public GetAccountSettingsParameter(CurrentContext currentContext)
            : base(currentContext)
        {
        }
    }
}
