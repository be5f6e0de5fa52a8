/*
 * Pipeline result with two strings: a standard role name and a VMI role name.
 */
namespace Jalnotec.Account.Services.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;

    public class GetRoleNameResult : PipeResultBase
    {
        public string RoleName { get; set; }

        public string VmiRoleName { get; set; }
    }
}
