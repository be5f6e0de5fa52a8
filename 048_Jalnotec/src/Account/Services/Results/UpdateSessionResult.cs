/*
 * Result of changing the session: the new session view, flags for what changed, cart restriction
 * flags, and a reminder unsubscribe email.
 */
namespace Jalnotec.Account.Services.Results
{
    using Jalnotec.Core.Services;

    public class UpdateSessionResult : ResultBase
    {
        public GetSessionResult GetSessionResult { get; set; }

        /// <summary>
        /// Every flag defaults to false unless something sets it.
        /// </summary>
        public bool ContextCustomerWasUpdated { get; set; }

        public bool CurrencyWasUpdated { get; set; }

        public bool FulfillmentMethodWasUpdated { get; set; }

        public bool UpdateCart { get; set; }

        public bool IsRestrictedProductExistInCart { get; set; }

        public bool IsRestrictedProductRemovedFromCart { get; set; }

        public string CartReminderUnsubscribeEmail { get; set; }
    }
}
