/*
 * Pipe input naming the user profile whose standard and VMI role names GetRoleName looks up.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Account.Services.Pipelines.Parameters
{
    public class GetRoleNameParameter : PipeParameterBase
    {
        public GetRoleNameParameter(UserProfile userProfile)
        {
            this.UserProfile = userProfile;
        }

        public UserProfile UserProfile { get; set; }
    }
}
