/*
 * Carries one account between the web API and its callers as a flat set of settable properties
 * with no logic of its own. The account mappers convert it to and from service types: the Post and
 * Patch account mapper interfaces take it as input and return it as output.
 */
namespace Jalnotec.Account.WebApi.V1.ApiModels
{
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.WebApi;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// An account as the API shows and takes it.
    /// </summary>
    public class AccountModel : BaseModel
    {
        public string Id { get; set; }

        public string UserName { get; set; }

        public string Email { get; set; }

        public string Password { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public bool IsGuest { get; set; }

        /// <summary>
        /// IsApproved, RequiresActivation and IsSubscribed are nullable, so null is a third state
        /// that stands apart from false.
        /// </summary>
        public bool? IsApproved { get; set; }

        public bool? RequiresActivation { get; set; }

        public string Approver { get; set; }

        public string Role { get; set; }

        public string RoleTranslated { get; set; }

        public string VmiRole { get; set; }

        public string VmiRoleTranslated { get; set; }

        public bool? IsSubscribed { get; set; }

        public bool CanApproveOrders { get; set; }

        public bool CanViewApprovalOrders { get; set; }

        public string DefaultLocation { get; set; }

        /// <summary>
        /// These collections have no initializer and stay null until something sets them.
        /// </summary>
        public ICollection<string> AvailableApprovers { get; set; }

        public ICollection<string> AvailableRoles { get; set; }

        public IDictionary<string, string> AvailableRolesTranslated { get; set; }

        public bool SetDefaultCustomer { get; set; }

        public Guid? DefaultCustomerId { get; set; }

        public string ActivationStatus { get; set; }

        public DateTimeOffset? LastLoginOn { get; set; }

        public string DefaultFulfillmentMethod { get; set; }

        public Guid? DefaultWarehouseId { get; set; }

        /// <summary>
        /// DefaultWarehouse holds the full warehouse alongside DefaultWarehouseId, and nothing in
        /// this class keeps the two in step.
        /// </summary>
        public WarehouseModel DefaultWarehouse { get; set; }

        public Guid? BillToId { get; set; }

        public Guid? ShipToId { get; set; }

        public string AccessToken { get; set; }
    }
}
