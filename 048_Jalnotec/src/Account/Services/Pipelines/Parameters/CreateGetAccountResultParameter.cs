/*
 * Pipe input holding the user profile from which the get-account result is built; the constructor
 * requires it.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Account.Services.Pipelines.Parameters
{
    public class CreateGetAccountResultParameter : PipeParameterBase
    {
        public CreateGetAccountResultParameter(UserProfile userProfile)
        {
            this.UserProfile = userProfile;
        }

        public UserProfile UserProfile { get; set; }
    }
}
