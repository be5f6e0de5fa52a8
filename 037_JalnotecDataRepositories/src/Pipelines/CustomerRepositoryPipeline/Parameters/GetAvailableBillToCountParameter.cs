/*
 * Carries the website and user profile, as interfaces rather than ids, for counting the bill-tos
 * available to that user on that website.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters
{
    public class GetAvailableBillToCountParameter : PipeParameterBase
    {
        /// <summary>
        /// Both arguments are stored as given without checks, and both remain settable after
        /// construction.
        /// </summary>
        public GetAvailableBillToCountParameter(IWebsite website, IUserProfile userProfile)
        {
            this.Website = website;
            this.UserProfile = userProfile;
        }

        public IWebsite Website { get; set; }

        public IUserProfile UserProfile { get; set; }
    }
}
