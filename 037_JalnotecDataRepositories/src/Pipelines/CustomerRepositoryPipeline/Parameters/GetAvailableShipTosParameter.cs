/*
 * Carries a bill-to customer and a user profile id for listing the ship-tos available under that
 * bill-to.
 */
using System;

using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters
{
    public class GetAvailableShipTosParameter : PipeParameterBase
    {
        /// <summary>
        /// Same shape as the ship-to count parameter, and both values are stored without checks.
        /// </summary>
        public GetAvailableShipTosParameter(Customer billTo, Guid userProfileId)
        {
            this.BillTo = billTo;
            this.UserProfileId = userProfileId;
        }

        public Customer BillTo { get; set; }

        public Guid UserProfileId { get; set; }
    }
}
