/*
 * Result of updating an account: the refreshed account view, the role lists and role names from
 * the pipelines, and an access token string.
 */
namespace Jalnotec.Account.Services.Results
{
    using Jalnotec.Account.Services.Pipelines.Results;
    using Jalnotec.Core.Services;

    public class UpdateAccountResult : ResultBase
    {
        public GetAccountResult GetAccountResult { get; set; }

        public GetRolesResult GetRolesResult { get; set; }

        public GetRoleNameResult GetRoleNameResult { get; set; }

        public string AccessToken { get; set; }
    }
}
