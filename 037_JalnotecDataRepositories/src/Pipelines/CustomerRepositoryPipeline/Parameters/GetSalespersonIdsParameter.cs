/*
 * Carries the user profile id for salesperson id lookup, together with a cache duration.
 */
using System;

using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters
{
    public class GetSalespersonIdsParameter : PipeParameterBase
    {
        public GetSalespersonIdsParameter(Guid userProfileId)
        {
            this.UserProfileId = userProfileId;
        }

        public Guid UserProfileId { get; set; }

        /// <summary>
        /// Despite its name, this is a TimeSpan. It defaults to fifteen minutes and callers may
        /// replace it.
        /// </summary>
        public TimeSpan SalespersonIdCacheMinutes { get; set; } = TimeSpan.FromMinutes(15);
    }
}
