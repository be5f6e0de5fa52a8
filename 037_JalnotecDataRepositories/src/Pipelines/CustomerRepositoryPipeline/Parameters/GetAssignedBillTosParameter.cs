/*
 * Carries the user profile id for the GetAssignedBillTos pipeline. ApplyUserProfileFiltering reads
 * it to keep only bill-tos linked to that profile.
 */
using System;

using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters
{
    public class GetAssignedBillTosParameter : PipeParameterBase
    {
        public GetAssignedBillTosParameter(Guid userProfileId)
        {
            this.UserProfileId = userProfileId;
        }

        public Guid UserProfileId { get; set; }
    }
}
