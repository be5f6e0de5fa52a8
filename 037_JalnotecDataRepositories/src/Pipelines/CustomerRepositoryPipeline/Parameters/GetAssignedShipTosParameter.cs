/*
 * Carries a bill-to customer and a user profile id for the GetAssignedShipTos pipeline, both
 * passed to the constructor and left settable afterwards.
 */
using System;

using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters
{
    public class GetAssignedShipTosParameter : PipeParameterBase
    {
        public GetAssignedShipTosParameter(Customer billTo, Guid userProfileId)
        {
            // BillTo is stored as given, with no null check.
            this.BillTo = billTo;
            this.UserProfileId = userProfileId;
        }

        public Customer BillTo { get; set; }

        public Guid UserProfileId { get; set; }
    }
}
