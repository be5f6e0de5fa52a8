/*
 * Holds cart and checkout switches and limits as plain settable values, with no logic. The bools
 * default to false and the ints to 0 when nothing sets them.
 */
namespace Jalnotec.Cart.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    /// <summary>
    /// The cart and checkout settings the storefront reads, as the cart settings result holds them.
    /// </summary>
    public class CartSettingsModel : BaseModel
    {
        public bool ShowLineNotes { get; set; }

        public bool CanRequestDeliveryDate { get; set; }

        /// <summary>
        /// This model doesn't fix the unit, and 0 is both the default and a value a source could
        /// send.
        /// </summary>
        public int MaximumDeliveryPeriod { get; set; }

        public bool EnableRequestPickUpDate { get; set; }

        public bool CanRequisition { get; set; }

        public bool CanEditCostCode { get; set; }

        public bool ShowCostCode { get; set; }

        public bool ShowPoNumber { get; set; }

        public bool RequiresPoNumber { get; set; }

        public bool ShowPayPal { get; set; }

        public bool ShowCreditCard { get; set; }

        public bool ShowTaxAndShipping { get; set; }

        public bool ShowNewsletterSignup { get; set; }

        /// <summary>
        /// An int like MaximumDeliveryPeriod, so an unset value and an explicit 0 look the same.
        /// </summary>
        public int AddToCartPopupTimeout { get; set; }

        public bool EnableSavedCreditCards { get; set; }

        public bool BypassCvvForSavedCards { get; set; }

        public bool OnePageCheckout { get; set; }
    }
}
