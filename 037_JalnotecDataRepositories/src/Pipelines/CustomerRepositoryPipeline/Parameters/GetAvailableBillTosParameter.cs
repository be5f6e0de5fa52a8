/*
 * Carries a website object and a user profile id for listing the bill-tos available to that user
 * on that website.
 */
using System;

using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters
{
    public class GetAvailableBillTosParameter : PipeParameterBase
    {
        /// <summary>
        /// The website is passed as an IWebsite object, while the user is identified only by its
        /// Guid.
        /// </summary>
        public GetAvailableBillTosParameter(IWebsite website, Guid userProfileId)
        {
            this.Website = website;
            this.UserProfileId = userProfileId;
        }

        public IWebsite Website { get; set; }

        public Guid UserProfileId { get; set; }
    }
}
