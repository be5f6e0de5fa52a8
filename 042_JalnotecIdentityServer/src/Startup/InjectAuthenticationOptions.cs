using Jalnotec.Core.Helpers;
using Jalnotec.Core.Security;
using Microsoft.Owin;
using Owin;

namespace Jalnotec.IdentityServer.Startup
{
    public class InjectAuthenticationOptions : IInjectAuthenticationOptions
    {
        // No authentication types are contributed here, therefore we are returning an empty array.
        public string[] AuthenticationTypes => new string[0];

        /// <summary>
        /// Adds nothing to the OWIN pipeline, consistent with the empty AuthenticationTypes list.
        /// </summary>
        public void InjectOption(IAppBuilder app)
        {
        }
    }
}
