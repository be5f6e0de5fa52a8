/*
 * Collects the fields a session update may carry: credentials and password reset data, activation,
 * bill-to and ship-to choice, language and currency, fulfillment method, pickup warehouse and an
 * unsubscribe token.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Account.Services.Parameters
{
    public class UpdateSessionParameter : ParameterBase
    {
        public string Email { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string NewPassword { get; set; }

        public bool ResetPassword { get; set; }

        public bool ActivateAccount { get; set; }

        public Guid? BillToId { get; set; }

        public Guid? ShipToId { get; set; }

        public string LanguageId { get; set; }

        public string CurrencyId { get; set; }

        /// <summary>
        /// Nullable, so a caller can leave this preference null instead of choosing true or false;
        /// the next one works the same way.
        /// </summary>
        public bool? HasRfqUpdates { get; set; }

        public bool? DashboardIsHomepage { get; set; }

        public string ResetToken { get; set; }

        public bool IsDefaultCustomer { get; set; }

        public bool CustomerWasUpdated { get; set; }

        public string FulfillmentMethod { get; set; }

        public Guid? PickUpWarehouseId { get; set; }

        public string CartReminderUnsubscribeToken { get; set; }
    }
}
