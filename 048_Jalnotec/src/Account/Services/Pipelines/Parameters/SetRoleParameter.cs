/*
 * Pipe input pairing a user profile with the role name to set; a blank role makes SetRole return
 * without changes.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Account.Services.Pipelines.Parameters
{
    public class SetRoleParameter : PipeParameterBase
    {
        public SetRoleParameter(UserProfile userProfile, string role)
        {
            this.UserProfile = userProfile;
            this.Role = role;
        }

        public UserProfile UserProfile { get; set; }

        public string Role { get; set; }
    }
}
