namespace Jalnotec.Account.Services.Parameters
{
    using Jalnotec.Core.Services;
    using System;

    /// <summary>
    /// The fields that adding and updating an account share; a null leaves a field as it is on update.
    /// </summary>
    public abstract class AccountParameterBase : ParameterBase
    {
        public string Email { get; set; }

        public string Password { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Role { get; set; }

        public string Approver { get; set; }

        public bool? IsApproved { get; set; }

        public bool? IsSubscribed { get; set; }

        public string DefaultFulfillmentMethod { get; set; }

        public Guid? DefaultWarehouseId { get; set; }
    }
}
