/*
 * Carries a VMI user update made of a user Id, a role, location Ids and a flag to remove VMI
 * permissions, built either empty or from a VmiUserModel.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Account.WebApi.V1.ApiModels;
using Jalnotec.Core.Services;

namespace Jalnotec.Account.Services.Parameters
{
    public class UpdateVmiUserParameter : ParameterBase
    {
        /// <summary>
        /// vmiUserModel is read without a null check, so a null argument throws
        /// NullReferenceException.
        /// </summary>
        public UpdateVmiUserParameter(VmiUserModel vmiUserModel)
        {
            UserId = vmiUserModel.UserId;
            Role = vmiUserModel.Role;
            VmiLocationIds = vmiUserModel.VmiLocationIds;
            RemoveVmiPermissions = vmiUserModel.RemoveVmiPermissions;
        }

        /// <summary>
        /// Leaves UserId as Guid.Empty and the list null until the caller sets the properties.
        /// </summary>
        public UpdateVmiUserParameter()
        {
        }

        public Guid UserId { get; set; }

        public string Role { get; set; }

        public List<Guid> VmiLocationIds { get; set; }

        public bool RemoveVmiPermissions { get; set; }
    }
}
